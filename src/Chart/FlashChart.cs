/*
 * Sets up two chart test pages; only TestFlashChart adds anything, a new MyChartDataSource stored
 * in the page context under ChartDataSource.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Flash;

namespace Galbenia.UITests.Chart
{
	public class TestFlashChartInPopup : Page
	{

		public override void Initialize()
		{
			base.Initialize();
		}
	}

	public class TestFlashChart : Page
	{

		public override void Initialize()
		{
			base.Initialize();
			Context["ChartDataSource"] = new MyChartDataSource();
		}
	}
}
