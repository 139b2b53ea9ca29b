/*
 * Opens the server redirect page and waits, with a limit of 2000, for the browser to reach
 * ServerRedirectOk.gspx.
 */
using Galbenia.WebUnit;
using NUnit.Framework;

namespace Galbenia.UITests
{
	[TestFixture]
	public class ServerRedirectTest : PageTest
	{
		protected override string GetTestPage()
		{
			return "~/ServerRedirect.gspx";
		}

		[Test]
		public void 重定向()
		{
			WaitForRedirect("ServerRedirectOk.gspx", 2000);
		}
	}
}
