/*
 * Requests single pages through the inherited site client and checks their JSON context, status
 * codes, raw text, XML, bytes, timings and log lines. Some tests depend on order within the test,
 * such as loading TestCache1 before a second client reads the cache, or timing a request from a
 * fresh Stopwatch.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using Newtonsoft.Json.Linq;
using NUnit.Framework;

namespace Galbenia.SiteTests
{
	/// <summary>
	/// Page loads: the site's start, pages that answer their context, and content that is not JSON.
	/// </summary>
	[TestFixture]
	public class PageTests : SiteFixture
	{
		[TestCase("Content/GridView.gspx", "list[1].Name", "李四")]
		[TestCase("Content/TestUI.gspx", "list[4].name", "第五")]
		[TestCase("Expr/TestEnum.gspx", "data.Value2", "False")]
		[TestCase("Edits/EditsEx.gspx", "dropDownList[1].name", "DEF")]
		[TestCase("Edits/TestChange.gspx", "data.ReadOnlyText2", "$")]
		[TestCase("Edits/TestDateEdit.gspx", "dateText", "2009-09-11")]
		[TestCase("Edits/TestDateLimitEdit.gspx", "data.days", "10")]
		[TestCase("Edits/TestDropDownEditBind.gspx", "data.D", "四")]
		[TestCase("Edits/TestReplaceText.gspx", "data.money", "1234.56")]
		[TestCase("Forms/AutoWidthBill.gspx?No=3", "Title", "Grid3")]
		[TestCase("Forms/DataBind.gspx", "formData.UserName", "张三")]
		[TestCase("Forms/ShowModalPage.gspx?Test=abc", "Test", "abc")]
		[TestCase("Grid/Columns.gspx", "readOnly[1].Memo", "Line1\nLine2")]
		[TestCase("Grid/GridEvents.gspx", "list[1].Qty", "-456")]
		[TestCase("Grid/TestCellControl.gspx", "list[1].money", "7")]
		[TestCase("Grid/TestExpandColumn.gspx", "columnExpand.Captions[1]", "44")]
		[TestCase("Grid/TestGridBind.gspx", "flags.1", "/images/flag1.gif")]
		[TestCase("Grid/TestEditGrid.gspx", "list2[2].Name", "verylongenglishtext")]
		[TestCase("Monitor/TestMysqlTimeout.gspx", "text", "10")] // the ids of stubs/narnia_log.sql
		public void PageAnswersItsContext(string path, string member, string expected)
		{
			// The token is cast to string, so non-string values arrive as invariant text: a JSON
			// false becomes "False" and a number becomes "-456". A path such as flags.1 names a
			// property called 1, and a missing path gives null, which fails the comparison.
			Assert.AreEqual(expected, (string)site.Get(path).SelectToken(member));
		}

		[Test]
		public void PageWithNoServerDataAnswersEmptyContext()
		{
			Assert.AreEqual("{}", site.GetText("Layout/Spacers.gspx"));
			// An unknown page is checked by its 404 status code rather than by its body.
			Assert.AreEqual(HttpStatusCode.NotFound, site.Send("Layout/NoSuchPage.gspx").StatusCode);
		}

		[Test]
		public void SessionIsKeptAcrossRequests()
		{
			string expected = "{\"data\":{\"text\":\"文本内容\"},\"list\":[{\"text\":\"文本内容2\"}]}";
			Assert.AreEqual(expected, site.GetText("Core/TestSession.gspx"));
			Assert.AreEqual(expected, site.GetText("Core/TestSession.gspx"));
		}

		[Test]
		public void NewSessionIsLoggedInAs123()
		{
			Assert.AreEqual(123, (int)site.Get("Login/TestLogin.gspx")["loginUserId"]);
		}

		[Test]
		public void TestRunReadsBVisible()
		{
			Assert.AreEqual("{\"BVisible\":false}", site.GetText("Core/TestRun.gspx?BVisible=false"));
			Assert.AreEqual(true, (bool)site.Get("Core/TestRun.gspx")["BVisible"]);
			// The text matches the message of .NET's Boolean parsing, so abc reaches that parse
			// and its error comes back through Fail.
			StringAssert.Contains("not recognized as a valid Boolean", site.Fail("Core/TestRun.gspx?BVisible=abc"));
		}

		[Test]
		public void RunBShowsServerTime()
		{
			// The page's time is compared with this machine's clock to within a minute, so the
			// site and the tests must share a clock and a time zone.
			Assert.That(DateTime.Parse((string)site.Get("Core/RunB.gspx")["TextB"]), Is.EqualTo(DateTime.Now).Within(TimeSpan.FromMinutes(1)));
		}

		[Test]
		public void ShowModalPageErrorFails()
		{
			Assert.AreEqual("出错了", site.Fail("Forms/ShowModalPage.gspx?Error=" + Uri.EscapeDataString("出错了")));
		}

		[Test]
		public void TestHintListsOnlyOnFullRequest()
		{
			JObject full = site.Get("Content/TestHint.gspx");
			Assert.AreEqual("1.00", (string)full["list"][0]["money"]);
			Assert.AreEqual(101, (int)full["affair"][1]["id"]);
			JObject affair = site.Get("Content/TestHint.gspx?__update=affairGrid");
			// With __update naming one grid, the other lists must be present as JSON null; reading
			// Type on a missing member would throw instead.
			Assert.AreEqual(JTokenType.Null, affair["list"].Type);
			Assert.AreEqual(3, affair["affair"].Count());
			JObject other = site.Get("Content/TestHint.gspx?__update=otherGrid,list2");
			Assert.AreEqual(JTokenType.Null, other["affair"].Type);
		}

		[Test]
		public void ShowPageParamsReadsPageParams()
		{
			// The + inside A must come back unchanged, and the number B is read back as "123".
			// Without __params, Rand=1 gives B "0" and a title made of those numeral characters.
			JObject context = site.Get("Forms/ShowPageParams.gspx?__params=" + Site.Query(new { A = "啊+abc", B = 123 }));
			Assert.AreEqual("啊+abc", (string)context["A"]);
			Assert.AreEqual("123", (string)context["B"]);
			Assert.AreEqual("参数值", (string)context["Title"]);
			context = site.Get("Forms/ShowPageParams.gspx?Rand=1");
			Assert.AreEqual("0", (string)context["B"]);
			StringAssert.IsMatch("^页面[一二三四五六七八]+$", (string)context["Title"]);
		}

		[Test]
		public void TestPageParamsPrefersPageParamsToQuery()
		{
			// The query gives P=xy and __params gives abc; a length of 3 shows that __params wins,
			// while the query alone reaches text.
			Assert.AreEqual("长度 3", (string)site.Get("Forms/TestPageParams.gspx?P=xy&__params=" + Site.Query(new { P = "abc" }))["len"]);
			Assert.AreEqual("xy", (string)site.Get("Forms/TestPageParams.gspx?P=xy")["text"]);
			Assert.AreEqual("长度 0", (string)site.Get("Forms/TestPageParams.gspx")["len"]);
		}

		[Test]
		public void TestTimeoutWaits()
		{
			Stopwatch watch = Stopwatch.StartNew();
			site.Get("Forms/TestTimeout.gspx?Wait=1");
			Assert.That(watch.ElapsedMilliseconds, Is.GreaterThanOrEqualTo(1000));
		}

		[Test]
		public void FormRefreshAnswersTime()
		{
			// This passes only if the JSON parser turned Time into a date token rather than a
			// plain string.
			Assert.AreEqual(JTokenType.Date, site.Get("Forms/TestFormRefresh.gspx")["Time"].Type);
		}

		[Test]
		public void GspxTestAnswersData()
		{
			Assert.AreEqual("{\"data\":{}}", site.GetText("TestGspx.gspx"));
		}

		[Test]
		public void CacheIsSharedBetweenPages()
		{
			site.Get("TestLeak/TestCache1.gspx");
			// A second client, disposed afterwards, must read the value left by the first client's
			// earlier request to TestCache1.
			using(Site other = new Site())
			{
				Assert.AreEqual("abc", (string)other.Get("TestLeak/TestCache2.gspx")["cache"]);
			}
		}

		[Test]
		public void LogTimmingTakesItsTime()
		{
			Stopwatch watch = Stopwatch.StartNew();
			Assert.AreEqual("{}", site.GetText("WebLog/LogTimming.gspx"));
			Assert.That(watch.ElapsedMilliseconds, Is.GreaterThanOrEqualTo(100));
		}

		[Test]
		public void MySqlMonitorLogsItsStatements()
		{
			site.Get("Monitor/MySqlMonitorTest.gspx");
			Site.AssertLogged("SQL alter table test add index(name)");
			Site.AssertLogged("SQL insert into test_noexists value(2)");
		}

		[Test]
		public void GoodsImageRoundTripsThroughSql2000()
		{
			byte[] expected = File.ReadAllBytes(Path.Combine(TestContext.CurrentContext.TestDirectory, "../../src/images/find.gif"));
			// The image bytes must equal the source file's bytes; .Result blocks until the body
			// has been read.
			Assert.AreEqual(expected, site.Send("Core/GoodsImage.gspx").Content.ReadAsByteArrayAsync().Result);
		}

		[Test]
		public void ErrorPageShowsTime()
		{
			string html = site.GetText("Error.gspx");
			StringAssert.Contains("服务器好象发生了一个微小的错误", html);
			// The date is today's date on this machine, so a run that crosses midnight can see a
			// different day in the page.
			StringAssert.Contains(DateTime.Now.ToString("yyyy-MM-dd"), html);
		}

		[Test]
		public void MakeXmlHoldsRequestUrl()
		{
			XmlDocument xml = new XmlDocument();
			xml.LoadXml(site.GetText("TestSpeed/MakeXML.gspx?a=1"));
			// The Url attribute must equal the full URL built from Site.Url, query included.
			Assert.AreEqual(Site.Url + "TestSpeed/MakeXML.gspx?a=1", xml.DocumentElement.GetAttribute("Url"));
		}

		[Test]
		public void TestControllerAnswersOk()
		{
			Assert.AreEqual("OK", site.GetText("TestSpeed/TestController.gspx"));
		}

		[Test]
		public void TestJs1WritesEncodedParameter()
		{
			// i=a%26b decodes to a&b. The script must hold it HTML-encoded as a&amp;b, while the
			// log holds it raw.
			StringAssert.Contains(" a&amp;b<br>\");", site.GetText("TestSpeed/TestJs1.gspx?i=a%26b"));
			Site.AssertLogged("INFO a&b");
		}

		[Test]
		public void TestJs2LogsEncodedParameter()
		{
			// i=a%22b decodes to a"b, and the answer must start with a log call whose string
			// escapes the quote as \".
			StringAssert.StartsWith("$debug.log(\"a\\\"b\");", site.GetText("TestSpeed/TestJs2.gspx?i=a%22b"));
		}

		[Test]
		public void AspxPageIsServed()
		{
			StringAssert.Contains("TestAspx", site.GetText("TestSpeed/TestAspx.aspx"));
		}
	}
}
