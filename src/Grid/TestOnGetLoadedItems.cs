/*
 * Page providing a pager source that builds 100 rows in memory, each with a zero-padded code and a
 * decimal money column that is summed as a summary item. Money is DBNull on most rows.
 */
using System;
using System.Data;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid
{
	public class TestOnGetLoadedItems : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			Context["listDataSource"] = new OnGetLoadedItemsPager();
		}
	}

	[Serializable]
	public class OnGetLoadedItemsPager : DbPagerDataSource
	{
		public OnGetLoadedItemsPager()
			: base(SysUtils.Sql2000ConnectionString)
		{
		}

		public override void AddSummaryItems(SummaryItemCollection items)
		{
			items.Add("money");
		}

		protected override DataTable DoQuery(DbHelper dbHelper)
		{
			DataTable table = new DataTable();
			DataColumn column = new DataColumn();
			column.ColumnName = "code";
			table.Columns.Add(column);

			column = new DataColumn();
			column.ColumnName = "money";
			column.DataType = typeof(decimal);
			table.Columns.Add(column);

			// When the query parameters contain a noMoney key, every money value stays DBNull.
			bool noMoney = queryParams.ContainsKey("noMoney");
			for(int i = 0; i < 100; i++)
			{
				object money = DBNull.Value;
				// Only i = 0, 10 and 20 pass this test.
				if(!noMoney && i < 30 && i % 10 == 0)
				{
					// Integer division makes i = 20 give 20 / 10 + 1 = 3, so 300. The three values
					// are 100, 200 and 300.
					money = (i / 10 + 1) * 100;
				}
				// Codes run from "001" to "100".
				table.Rows.Add(new object[] { (i + 1).ToString("000"), money });
			}
			return table;
		}
	}
}
