/*
 * Server page that receives a posted form bound into FileInfo, which holds an id, a remark and two
 * uploaded files. It returns the id and remark along with each file's name and length. Initialize
 * registers FileInfo as a validation type so that it can serve as the web method argument.
 */
using System;
using System.IO;
using System.Web;
using Galbenia.Web.Script;
using Galbenia.Web.Ajax;

namespace Galbenia.UITests.Edits
{
    public class FileUpload : Page
    {
        public override void Initialize()
        {
            base.Initialize();
            Context.AddValidationType(typeof(FileInfo));
        }

        [WebMethod]
        public object SaveData(FileInfo fileInfo)
        {
            FileUploadResult result = new FileUploadResult();
            result.id = fileInfo.Id;
            result.remark = fileInfo.Remark;
            HttpPostedFile file = fileInfo.File1;
            result.fileLength1 = file.ContentLength;
            // Only the first file is checked: an empty File1 fails the call, while File2's length
            // and name are returned without any check.
            if (file.ContentLength == 0)
            {
                throw new Exception("上传的文件1不存在或没有内容");
            }
            // Path.GetFileName drops any directory sent by the client, so "C:\a\b.txt" becomes
            // "b.txt".
            result.filename1 = Path.GetFileName(file.FileName);
            file = fileInfo.File2;
            result.fileLength2 = file.ContentLength;
            result.filename2 = Path.GetFileName(file.FileName);
            return result;
        }

        class FileUploadResult 
        {
            public int id;
            public string remark;
            public string filename1;
            public int fileLength1;
            public string filename2;
            public int fileLength2;
        }

        public class FileInfo
        {
            public int Id;
            public string Remark;
            public HttpPostedFile File1;
            public HttpPostedFile File2;
        }
    }
}
