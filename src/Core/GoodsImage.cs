/*
 * Writes a GIF as an image/gif response after passing it through a database table. The first
 * DbHelper recreates table test, reads images\find.gif from the application folder and inserts it
 * as row 1. The second DbHelper opens a new helper, reads the img column back and writes those
 * bytes to the response before End() finishes it.
 */
using System;
using System.Data;
using System.IO;

using Galbenia.Web.Script;

namespace Galbenia.UITests.Core
{
    public class GoodsImage : BinaryContent
    {
        public override void Initialize()
        {
            base.Initialize();
            Response.ContentType = "image/gif";
            byte[] img;
            using(DbHelper helper = SysUtils.CreateSql2000DbHelper())
            {
                // The table is dropped first, so the create statement below starts from an empty
                // table on each request.
                helper.DropTable("test");
                helper.ExecuteNonQuerySQL("create table test(id int, img image)");
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"images\find.gif");
                using(FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    int len = (int)stream.Length;
                    img = new byte[len];
                    stream.Read(img, 0, len);
                }
                
                helper.AddParameter("id", 1);
                helper.AddParameter("img", img);
                helper.ExecuteNonQuerySQL("insert into test values(@id, @img)");
            }
            using(DbHelper helper = SysUtils.CreateSql2000DbHelper())
            {
                helper.AddParameter("id", 1);
                DataRow row = helper.ExecuteSingleRowSQL("select img from test");
                img = (byte[])row[0];
                Response.OutputStream.Write(img, 0, img.Length);
            }
            End();
        }
    }
}
