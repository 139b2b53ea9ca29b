/*
 * Script content that logs the i query value, waits two seconds, then returns JavaScript that
 * writes the current date and that value.
 */
using Galbenia.Test;
using Galbenia.Web.Script;
using System.Threading;
using System.Web;
using Galbenia.Logging;

namespace Galbenia.UITests.TestSpeed
{
	public class TestJs1 : BinaryContent
	{
		public override void Initialize()
		{
			base.Initialize();

			string n = Request.QueryString["i"];
			Log.Info(n);
			Thread.Sleep(2000);

			Response.ContentType = "application/x-javascript";
			// The value is HTML-encoded for document.writeln and then escaped so it fits inside
			// the script string literal.
			Response.Write(string.Format(@"document.writeln(new Date() + "" {0}<br>"");", HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(n))));
			End();
		}
	}
}
