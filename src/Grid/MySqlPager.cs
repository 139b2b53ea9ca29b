/*
 * On every initialization, recreates a MySQL table test with three rows (id 1 to 3, qty 10 to 30)
 * and puts four pager data sources in the context. The sources differ in how they query and
 * summarize: one uses separate select clauses and a sum query, one runs a single full query and
 * adds id without a value, and one uses a custom sum query that also yields the row count.
 * ChangeSummary is a web method that edits a pager's table by id.
 */
using System;
using System.Data;
using Galbenia.Web.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid
{
	public class MySqlPager : DbPage
	{
		//加上这个属性使类支持在session中序列化
		[Serializable()]
		private class MySqlPagerDataSource : SqlPagerDataSource, ISqlPagerDataAfterLoad
		{
			public MySqlPagerDataSource(string connectionString)
				: base(connectionString)
			{
			}

			/// <summary>
			/// Supplies the count select; it must read the same table that DoPrepare selects from.
			/// </summary>
			protected override void DoPrepareCount(DbHelper dbHelper, SqlPagerParams pagerParams)
			{
				pagerParams.SelectClause = "select count(*) from test";
			}

			protected override void DoPrepare(DbHelper dbHelper, SqlPagerParams pagerParams)
			{
				pagerParams.SelectClause = "select * from test";
				pagerParams.OrderClause = GetOrderClause(" order by id");
			}

			public override void AddSummaryItems(SummaryItemCollection items)
			{
				using (DbHelper dbHelper = SysUtils.CreateMySqlDbHelper())
				{
					// Opens its own connection for the sum; with ids 1 to 3 the total is 6.
					items.Add("id", dbHelper.ExecuteScalerSQL("select sum(id) from test"));
				}
			}

			void ISqlPagerDataAfterLoad.AfterLoad(DbHelper dbHelper, SqlPagerParams pagerParams, DataTable table)
			{
				foreach (DataRow row in table.Rows)
				{
					row["id"] = row["id"];
				}
			}
		}


		[Serializable()]
		private class MySqlPagerDataSource2 : DbPagerDataSource
		{
			public MySqlPagerDataSource2(string connectionString)
				: base(connectionString)
			{
			}

			protected override DataTable DoQuery(DbHelper dbHelper)
			{
				return dbHelper.ExecuteSQL("select * from test" + GetOrderClause(" order by id"));
			}

			public override void AddSummaryItems(SummaryItemCollection items)
			{
				// Adds id without a value, unlike the other sources, which pass a computed sum.
				items.Add("id");
			}
		}


		[Serializable()]
		private class MySqlPagerDataSource4 : SqlPagerDataSource
		{
			public MySqlPagerDataSource4(string connectionString)
				: base(connectionString)
			{
			}

			protected override void DoPrepare(DbHelper dbHelper, SqlPagerParams pagerParams)
			{
				pagerParams.SelectClause = "select * from test";
				pagerParams.OrderClause = GetOrderClause("order by id");
			}

			protected override IHashObject DoSum(DbHelper dbHelper, out int itemCount)
			{
				// One query gives both the row count and the qty sum; for the three seeded rows
				// that is count 3 and qty 60.
				IHashObject sum = dbHelper.SelectSingleRow("select count(*) count,sum(qty) qty from test");
				itemCount = Convert.ToInt32(sum["count"]);
				return sum;
			}

			public override void AddSummaryItems(SummaryItemCollection items)
			{
				IHashObject sum = GetSumData();
				// The qty key must match the alias used in the DoSum query.
				items.Add("qty", sum["qty"]);
			}
		}

		public override void Initialize()
		{
			base.Initialize();
			using (DbHelper dbHelper = SysUtils.CreateMySqlDbHelper())
			{
				// Dropping the table first makes each page load start from the same three rows.
				dbHelper.DropTable("test");
				dbHelper.ExecuteNonQuerySQL("create table test(id bigint unsigned primary key, qty int)");
				for (int i = 1; i <= 3; i++)
				{
					dbHelper.AddParameter("id", i);
					dbHelper.AddParameter("qty", i * 10);
					dbHelper.ExecuteNonQuerySQL("insert into test values(@id,@qty)");
				}
			}
			Context["mysql"] = new MySqlPagerDataSource(SysUtils.MySqlConnectionString);
			Context["mysql2"] = new MySqlPagerDataSource2(SysUtils.MySqlConnectionString);
			// mysql2 and mysql3 hold separate instances of the same source type, so each key has
			// its own object.
			Context["mysql3"] = new MySqlPagerDataSource2(SysUtils.MySqlConnectionString);
			Context["mysql4"] = new MySqlPagerDataSource4(SysUtils.MySqlConnectionString);
		}

		[WebMethod]
		public int ChangeSummary(string pagerId)
		{
			// Gets the table behind the pager with this id and sets the first row's id to 5; the
			// return value is always 10.
			DataTable table = GetDbPagerDataTable(pagerId);
			table.Rows[0]["id"] = 5;
			return 10;
		}
	}
}
