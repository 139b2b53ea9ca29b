/*
 * Echoes the Test query value into the page and offers a Sleep web method that holds its request
 * while having only read-only session access.
 */
using Galbenia.Web.Ajax;
using Galbenia.Web.Script;
using System.Threading;

namespace Galbenia.UITests.Forms
{
	public class TestSessionLock : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			Context["text"] = Request.QueryString["Test"];
		}

		[WebMethod(ReadOnlySession = true)]
		public void Sleep(int time)
		{
			// time is in milliseconds, as Thread.Sleep takes it.
			Thread.Sleep(time);
		}
	}
}
