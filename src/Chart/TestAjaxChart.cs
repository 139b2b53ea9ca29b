/*
 * Chart test page whose setup does nothing beyond the base page initialization.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Flash;

namespace Galbenia.UITests.Chart
{
	public class TestAjaxChart : Page
	{

		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
