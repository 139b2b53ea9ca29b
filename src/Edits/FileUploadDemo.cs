/*
 * Upload demo page: Initialize registers FileInfo for validation, and the SaveData web method
 * takes the posted FileInfo, requires a non-empty File1, reads it as text and returns its file
 * name and byte size.
 */
using System;
using System.Text;
using Galbenia.Web.Script;
using Galbenia.Web.Ajax;
using Galbenia.Web.Validation.Validators;
using NUnit.Framework;
using ArtOfTest.WebAii.Controls.HtmlControls;
using Galbenia.WebUnit;

namespace Galbenia.UITests.Edits
{
	public class FileUploadDemo : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			Context.AddValidationType(typeof(FileInfo));
		}

		[WebMethod]
		public object SaveData(FileInfo fileInfo)
		{
			System.Web.HttpPostedFile file = fileInfo.File1;
			int length = file.ContentLength;//不用file.InputStream.Length，避免FileLarge产生的流无法遍历两次
			if (length == 0)
			{
				// A zero length covers both a missing file and an empty one, and stops the method
				// before any reading.
				throw new Exception("上传的文件1不存在或没有内容");
			}
			string html = null;
			// Encoding.Default is the server's system code page, so how the bytes decode depends
			// on the machine.
			using (System.IO.StreamReader reader = new System.IO.StreamReader(file.InputStream, System.Text.Encoding.Default))
			{
				html = reader.ReadToEnd();
			}

			// Path.GetFileName drops any client-side directory, so "C:\docs\a.txt" is reported as
			// a.txt.
			return string.Format("\n文件名 {0}\n大小 {1}", System.IO.Path.GetFileName(file.FileName), length);
		}

		public class FileInfo
		{
			public int Id;

			public string Remark;

			[NotEmpty]
			public System.Web.HttpPostedFile File1;

			//没有Upload的File不上传
			public System.Web.HttpPostedFile File2;
		}
	}
}
