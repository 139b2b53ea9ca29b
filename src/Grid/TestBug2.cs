/*
 * DbPage whose pager source ignores the database helper and returns twenty rows of a decimal Sum
 * column. Sum is registered as a summary item.
 */
using System.Data;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid
{
	public class TestBug2 : DbPage
	{
		public override void Initialize()
		{
			base.Initialize();
			Context["big"] = new TestBug2PagerDataSource();
		}

		private class TestBug2PagerDataSource : DbPagerDataSource
		{
			public TestBug2PagerDataSource()
				: base(SysUtils.MySqlConnectionString)
			{
			}

			protected override DataTable DoQuery(DbHelper dbHelper)
			{
				DataTable table = new DataTable();
				DataColumn column = new DataColumn();
				column.ColumnName = "Sum";
				column.DataType = typeof(decimal);
				table.Columns.Add(column);

				for(int i = 0; i < 20; i++)
				{
					int no = i + 1;
					// Values run from 11223344557200 up to 20 times that. Since 1 + … + 20 = 210,
					// the Sum total is 210 * 11223344557200 = 2356902357012000.
					table.Rows.Add(new object[] { no * 11223344557200m });
				}
				return table;
			}

			public override void AddSummaryItems(SummaryItemCollection items)
			{
				items.Add("Sum");
			}
		}
	}
}
