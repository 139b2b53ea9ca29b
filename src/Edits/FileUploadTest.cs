/*
 * NUnit browser test for the FileUpload page: it puts a file path from the test directory into the
 * file input, clicks the upload button, and waits up to 5000 for the button's _uploaded attribute
 * to read true.
 */
using Galbenia.WebUnit;
using ArtOfTest.WebAii.ObjectModel;
using NUnit.Framework;
using NUnit.Core;
using System.IO;
using Galbenia.Logging;
using ArtOfTest.WebAii.Core;

namespace Galbenia.UITests.Edits
{
	[TestFixture]
	public class FileUploadTest : UIPageTest
	{
		protected override string GetTestPage()
		{
			return "~/Edits/FileUpload.gspx";
		}

		protected override bool GetIsNeedPixelTest()
		{
			return false;
		}

		[Test]
		public void FileUpload_上传并返回结果()
		{
			string dir = NUnit.Core.TestContext.CurrentDirectory;
			Form.SendText("File1", Path.Combine( dir, "galbenia.dll"), false);

			Element button = Form.GetById("btnUpload");
			// Resetting the flag first means the wait below succeeds only when the page sets it
			// again after this click.
			button.SetValue<string>("_uploaded", "false");
			Actions.Click(button);
			button.Wait.ForAttributes(5000, "_uploaded=true");
		}
	}
}
