/*
 * Chart data source that generates random test data, and a page that stores one instance in the
 * context under "ChartDataSource". Each refresh clears the items and rebuilds them from the
 * "Count" query parameter. A count of 1 gives one unnamed item, and any other count gives that
 * many named series. Every series gets ten coordinates, with a value range picked at random for
 * that series.
 */
using System;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Chart
{
	[Serializable]
	public class MyChartQueryParams
	{
		public int Count = 1;
	}

	/// <summary>
	/// 随机数据的图表数据源
	/// </summary>
	[Serializable]
	public class MyChartDataSource : ChartDataSource, IChartParamsInit
	{
		public MyChartDataSource()
			: base(true)
		{
			queryParams["Count"] = 1;
			queryParams["Other"] = "abc";
			DoRefresh();
		}

		public MyChartDataSource(int itemCount)
		{
			queryParams["Count"] = itemCount;
			DoRefresh();
		}

		protected override void DoRefresh()
		{
			ClearItems();
			Random rand = new Random();
			int count = (int)queryParams["Count"];
			if(count == 1)
			{
				FillChartItem(AddItem(), rand);
			}
			else
			{
				for(int i = 1; i <= count; i++)
				{
					FillChartItem(AddItem("曲线" + i), rand);
				}
			}
		}

		private void FillChartItem(ChartItem chartItem, Random rand)
		{
			// rand.Next(2) is 0 or 1, so max is 100 or 1000 and min is 10 or 100, putting each
			// value in [10, 100) or [100, 1000).
			int max = (int)Math.Pow(10, 2 + rand.Next(2));
			int min = max / 10;
			for(int i = 0; i < 10; i++)
			{
				chartItem.AddCoordinate("客户" + (i + 1).ToString(), (double)min + rand.Next(max - min), "#val#<br>提示" + (i + 1).ToString());
			}
		}

		void IChartParamsInit.SetChartParams(ChartParams chartParams)
		{
			int count = (int)queryParams["Count"];
			// With Count 3 the titles become "X坐标3" and "Y坐标3". With Count 1 the suffix is null
			// and concatenation adds nothing.
			string suffix = count > 1 ? count.ToString() : null;
			chartParams.AxisXTitle = "X坐标" + suffix;
			chartParams.AxisYTitle = "Y坐标" + suffix;
		}
	}

	public class TestChart : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			Context["ChartDataSource"] = new MyChartDataSource();
		}
	}
}
