/*
 * Page whose pager is typed with a QueryParams class and returns one row echoing that object's A
 * and B fields. This lets tests see which query parameter values the pager currently holds.
 */
using System.Data;
using Galbenia.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid
{
	public class TestPagerSavaQueryParams : DbPage
	{
		private class QueryParams
		{
			public int A = 0;
			public int B = 0;
		}

		private class SavaQueryParamsPagerDataSource : DbPagerDataSource<QueryParams>
		{
			public SavaQueryParamsPagerDataSource(string connectionString)
				: base(connectionString)
			{
			}

			protected override DataTable DoQuery(DbHelper dbHelper)
			{
				DataTable table = new DataTable();

				DataColumn column = new DataColumn();
				column.ColumnName = "A";
				column.DataType = typeof(int);
				table.Columns.Add(column);

				column = new DataColumn();
				column.ColumnName = "B";
				column.DataType = typeof(int);
				table.Columns.Add(column);

				// queryParams is inherited from the generic base class; until something sets them,
				// A and B stay at their initial 0.
				object[] row = new object[] { queryParams.A, queryParams.B };
				table.Rows.Add(row);
				return table;
			}
		}

		public override void Initialize()
		{
			base.Initialize();
			Context["list"] = new SavaQueryParamsPagerDataSource(SysUtils.MySqlConnectionString);
		}
	}
}
