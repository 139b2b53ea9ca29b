/*
 * Page class that only runs the base initialization and sets no context data.
 */
using Galbenia.Ajax;
using Galbenia.Web.Script;
using Galbenia.Logging;

namespace Galbenia.UITests.Reports
{
	public class TestInitDetailList : Page
	{
		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
