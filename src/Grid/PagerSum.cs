/*
 * Page exposing a pager whose query builds an eleven-row table in memory instead of reading the
 * database. Its summary covers qty, money and a second qty item shown in column qty2.
 */
using System;
using System.Data;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid
{
	public class PagerSum : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			Context["list"] = new PagerSumPager();
		}

		[Serializable()]
		public class PagerSumPager : DbPagerDataSource
		{
			public PagerSumPager()
				: base(SysUtils.MySqlConnectionString)
			{
			}

			protected override DataTable DoQuery(DbHelper dbHelper)
			{
				DataTable table = new DataTable();

				DataColumn column = new DataColumn();
				column.ColumnName = "qty";
				column.DataType = typeof(decimal);
				table.Columns.Add(column);

				column = new DataColumn();
				column.ColumnName = "money";
				column.DataType = typeof(decimal);
				table.Columns.Add(column);

				column = new DataColumn();
				column.ColumnName = "money2";
				column.DataType = typeof(decimal);
				table.Columns.Add(column);

				for (int i = 0; i < 11; i++)
				{
					// Row i holds qty i+1, money (i+1)*1.10 and money2 (i+1)*11, so qty runs 1 to
					// 11 and totals 66, and money totals 72.6.
					object[] row = new object[] { i + 1, (i + 1) * 1.10, (i + 1) * 11 };
					table.Rows.Add(row);
				}
				return table;
			}

			public override void AddSummaryItems(SummaryItemCollection items)
			{
				items.Add("qty");
				items.Add("money");
				// The second qty summary is shown under qty2 rather than in the qty column.
				items.Add("qty").DisplayColumn = "qty2";
			}
		}
	}
}
