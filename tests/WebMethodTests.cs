/*
 * Exercises the site's page web methods over HTTP through the Site helper, with each test getting
 * a fresh cookie session from SiteFixture. Most tests post JSON arguments to a path carrying a
 * "__method" query, then read the "value" of the answer, or the "error" when Fail expects status
 * 500. Some tests make several requests in order within one session, such as loading a page before
 * calling its methods, or logging in before reading the user.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using NUnit.Framework;

namespace Galbenia.SiteTests
{
	/// <summary>
	/// Web methods of pages: arguments, validation, login and uploads.
	/// </summary>
	[TestFixture]
	public class WebMethodTests : SiteFixture
	{
		[TestCase("Ajax/Ajax.gspx", "__method=Ok", "OK")]
		[TestCase("Forms/TestPageAction.gspx", "__method=Method2", "回声")]
		public void WebMethodAnswers(string path, string method, string expected)
		{
			// Call adds the method after "?" because these paths have no query yet, and the same
			// echo argument is posted to both cases.
			Assert.AreEqual(expected, (string)site.Call(path, method, new { echo = "回声" }));
		}

		[TestCase("Ajax/Ajax.gspx", "__method=Ok2", 1000)]
		[TestCase("Forms/TestPageAction.gspx", "__method=Method1", 1000)]
		[TestCase("Forms/ShowPageParams.gspx", "__method=Method1", 1000)]
		[TestCase("Forms/ShowPageParams.gspx", "__method=Sleep", 300)]
		public void WebMethodTakesItsTime(string path, string method, int milliseconds)
		{
			Stopwatch watch = Stopwatch.StartNew();
			site.Call(path, method, new { millisecondsTimeout = 300 });
			// Only a lower bound is checked, because the server may take longer. Every case sends
			// 300 ms, but some cases expect at least 1000 ms.
			Assert.That(watch.ElapsedMilliseconds, Is.GreaterThanOrEqualTo(milliseconds));
		}

		[TestCase("Ajax/TimeService.gspx", "__method=Now")]
		[TestCase("Forms/ShowPageParams.gspx", "__method=Method2")]
		public void WebMethodAnswersServerTime(string path, string method)
		{
			// The server's text is parsed in the test's culture and compared with the local clock,
			// allowing one minute of difference.
			Assert.That(DateTime.Parse((string)site.Call(path, method)), Is.EqualTo(DateTime.Now).Within(TimeSpan.FromMinutes(1)));
		}

		[Test]
		public void ErrorFailsWithItsMessage()
		{
			// Json(null) sends an empty body so that Send uses POST, since a request without a
			// body would be a GET.
			Assert.AreEqual("服务器错误", site.Fail("Ajax/Ajax.gspx?__method=Error", Site.Json(null)));
		}

		[Test]
		public void TimeoutOutlastsShortClientTimeout()
		{
			using(Site impatient = new Site(TimeSpan.FromSeconds(2)))
			{
				// The client gives up after 2 s and HttpClient reports that as
				// TaskCanceledException, so the test passes only if the method takes longer than
				// that.
				Assert.Catch<TaskCanceledException>(() => impatient.Send("Ajax/Ajax.gspx?__method=Timeout", Site.Json(null)));
			}
		}

		[Test]
		public void TestGspxEchoesArray()
		{
			Assert.AreEqual(new JArray(1, "二", 3.5, new JObject { ["a"] = 4 }), site.Call("TestGspx.gspx", "__method=Test", new { obj = new object[] { 1, "二", 3.5, new { a = 4 } } }));
		}

		[Test]
		public void ReadOnlySessionMethodDoesNotHoldSession()
		{
			site.Get("Forms/TestSessionLock.gspx");
			// This runs on another task with the same client, so it shares the session cookie set
			// by the Get just above.
			Task sleep = Task.Run(() => site.Call("Forms/TestSessionLock.gspx", "__method=Sleep", new { time = 3000 }));
			// Waiting 500 ms lets Sleep reach the server before the timed request starts.
			System.Threading.Thread.Sleep(500);
			Stopwatch watch = Stopwatch.StartNew();
			Assert.AreEqual("x", (string)site.Get("Forms/TestSessionLock.gspx?Test=x")["text"]);
			Assert.That(watch.ElapsedMilliseconds, Is.LessThan(2000));
			// The page answered while the 3000 ms Sleep still ran, so that method did not block
			// the session.
			Assert.IsFalse(sleep.IsCompleted);
			// Waiting makes any failure in the task show up, and keeps the task from outliving the
			// Dispose in teardown.
			sleep.Wait();
		}

		[Test]
		public void TestDbPageRefreshCountsUp()
		{
			// The counter starts at 1 because each test opens a new session.
			Assert.AreEqual(1, (int)site.Get("Ajax/TestDbPage.gspx")["value"]);
			Assert.AreEqual(2, (int)site.Call("Ajax/TestDbPage.gspx", "__method=Refresh"));
			Assert.AreEqual(3, (int)site.Call("Ajax/TestDbPage.gspx", "__method=Refresh"));
		}

		[Test]
		public void LoginSetsUser8888()
		{
			site.Call("Login/DoLogin.gspx", "__method=Login");
			Assert.AreEqual(8888, (int)site.Get("Login/TestLogin.gspx")["loginUserId"]);
		}

		[Test]
		public void TestEditGridSaveDataAnswersRowIndex()
		{
			Assert.AreEqual(7, (int)site.Call("Grid/TestEditGrid.gspx", "__method=SaveData", new { list = new[] { new { Name = "王老吉", __rowIndex = 7 } } }));
		}

		static MultipartFormDataContent Upload(string file1)
		{
			MultipartFormDataContent form = new MultipartFormDataContent();
			// Passing null leaves out the File1 part, while "" adds an empty File1 part. "文件" is 6
			// bytes in UTF-8, which is 2 characters of 3 bytes each.
			form.Add(new StringContent("12"), "Id");
			form.Add(new StringContent("备注"), "Remark");
			if(file1 != null)
			{
				form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(file1)), "File1", "a.txt");
			}
			form.Add(new ByteArrayContent(new byte[3]), "File2", "b.bin");
			return form;
		}

		[Test]
		public void FileUploadAnswersNamesAndLengths()
		{
			// GetText is used instead of Call because the body is multipart, not JSON.
			JObject result = JObject.Parse(site.GetText("Edits/FileUpload.gspx?__method=SaveData", Upload("文件")))["value"] as JObject;
			Assert.AreEqual(new JObject { ["id"] = 12, ["remark"] = "备注", ["filename1"] = "a.txt", ["fileLength1"] = 6, ["filename2"] = "b.bin", ["fileLength2"] = 3 }, result);
			Assert.AreEqual("上传的文件1不存在或没有内容", site.Fail("Edits/FileUpload.gspx?__method=SaveData", Upload("")));
		}

		[Test]
		public void FileUploadDemoChecksFile1()
		{
			site.Get("Edits/FileUploadDemo.gspx");
			Assert.AreEqual("\n文件名 a.txt\n大小 4", (string)JObject.Parse(site.GetText("Edits/FileUploadDemo.gspx?__method=SaveData", Upload("abcd")))["value"]);
			Assert.AreEqual("请输入“File1”", site.Fail("Edits/FileUploadDemo.gspx?__method=SaveData", Upload(null)));
		}

		[Test]
		public void EditValidationRuleIsListedAndChecked()
		{
			JToken rule = site.Get("Validation/EditValidationRule.gspx")["validation"][0];
			Assert.AreEqual(new[] { "Name", "Qty" }, rule["Children"].Select(child => (string)child["Name"]));
			string path = "Validation/EditValidationRule.gspx?__method=SaveGoods";
			// A string passed to Json is sent as it is, so "{}" posts an object without goods.
			Assert.AreEqual("请输入“goods”", site.Fail(path, Site.Json("{}")));
			Assert.AreEqual("请输入“Name”\n“Qty”要求大于等于“1”", site.Fail(path, Site.Json(new { goods = new { Name = "", Qty = 0 } })));
			Assert.AreEqual("“Qty”要求小于等于“10”", site.Fail(path, Site.Json(new { goods = new { Name = "可乐", Qty = 11 } })));
			Assert.AreEqual(JTokenType.Null, site.Call("Validation/EditValidationRule.gspx", "__method=SaveGoods", new { goods = new { Name = "可乐", Qty = 10 } }).Type);
		}
	}
}
