/*
 * Builds the data for a chart test page: one chart item whose coordinates mix positive, zero and
 * negative values, some with non-ASCII labels, exposed to the page as ChartDataSource.
 */
using Galbenia.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Chart
{
	public class TestFlashChartBug : Page
	{
		public override void Initialize()
		{
			base.Initialize();

			ChartDataSource ds = new ChartDataSource();
			ChartItem item = ds.AddItem();
			item.AddCoordinate("aaaaaa", 184.128);
			item.AddCoordinate("gas", 4.5164);
			item.AddCoordinate("商品1", 0m);
			item.AddCoordinate("kfasjdfafajf", 0m);
			item.AddCoordinate("ff", 0m);
			item.AddCoordinate("开开", 0m);
			item.AddCoordinate("商品2", -236.436);

			Context["ChartDataSource"] = ds;
		}
	}
}
