/*
 * Page that builds a pager data source from the Count query value, for grid speed tests. The
 * source holds that many rows of zero-padded text.
 */
using System.Data;
using Galbenia.Web.Script;

namespace Galbenia.UITests.TestSpeed
{
	public class GridSpeed1 : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			// int.Parse throws when Count is missing or not an integer.
			int count = int.Parse(Request.QueryString["Count"]);
			Context["list"] = new GridSpeedDataSource(count);
		}
	}

	public class GridSpeedDataSource : DbPagerDataSource
	{
		/// <summary>
		/// Row count fixed at construction and read by DoQuery.
		/// </summary>
		private int count;

		public GridSpeedDataSource(int count)
			: base(SysUtils.Sql2000ConnectionString)
		{
			this.count = count;
		}

		protected override DataTable DoQuery(DbHelper dbHelper)
		{
			DataTable table = new DataTable();
			DataColumn column = new DataColumn();
			column.ColumnName = "text";
			table.Columns.Add(column);

			for(int i = 0; i < count; i++)
			{
				// 0 becomes "0000". Counts above 10000 produce five-digit text for the later rows.
				string text = i.ToString("0000");
				table.Rows.Add(new object[] { text });
			}
			return table;
		}
	}
}
