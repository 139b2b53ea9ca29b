/*
 * Sleeps 100 milliseconds during initialization, so logged page timings show a measurable
 * duration.
 */
using Galbenia.Ajax;
using Galbenia.Web.Script;
using System.Threading;

namespace Galbenia.UITests.WebLog
{
	public class LogTimming : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			Thread.Sleep(100);
		}
	}
}
