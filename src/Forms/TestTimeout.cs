/*
 * Delays the page response by the Wait query value. That value is read as whole seconds and
 * multiplied by 1000 for Thread.Sleep.
 */
using Galbenia.Ajax;
using Galbenia.Web.Script;
using System.Threading;

namespace Galbenia.UITests.Forms
{
	public class TestTimeout : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			// Wait must be present and an integer, or int.Parse throws.
			int wait = int.Parse(Request.QueryString["Wait"]);
			Thread.Sleep(wait * 1000);
		}
	}
}
