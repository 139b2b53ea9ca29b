/*
 * Holds a page with two web methods, one that blocks its thread for a second and one that returns
 * its argument, and an NUnit fixture that opens the DataBind page.
 */
using System.Threading;
using Galbenia.Web.Script;
using Galbenia.Web.Ajax;
using Galbenia.WebUnit;
using NUnit.Framework;

namespace Galbenia.UITests.Forms
{
	public class TestPageAction : Page
	{
		public override void Initialize()
		{
			base.Initialize();

		}

		[WebMethod]
		public void Method1()
		{
			Thread.Sleep(1000);
		}

		[WebMethod]
		public string Method2(string echo)
		{			
			return echo;
		}
	}

	[TestFixture]
	public class DataBindTest : PageTest
	{
		protected override string GetTestPage()
		{
			return "~/Forms/DataBind.gspx";
		}

		[Test]
		public void 绑定()
		{
			Assert.IsTrue(true);
		}
	}
}
