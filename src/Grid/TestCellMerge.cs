/*
 * Page whose pager fakes a grouped report. Each page returns, for each of two goods, a header row,
 * detail rows and a subtotal row, and the pager then requests cell merges on the header and
 * subtotal rows. DoQuery keeps its table in a field so that AddCellMergeItems walks the same rows.
 * TestHelper adds typed columns to a DataTable.
 */
using System;
using System.Data;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid
{
	public class TestCellMerge : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			Context["list"] = new QueryPager();
		}

		[Serializable()]
		private class QueryPager : SpPagerDataSource, IPagerDataCellMerge
		{
			[NonSerialized()]
			private DataTable table;

			public QueryPager()
				: base(SysUtils.Sql2000ConnectionString)
			{
			}

			protected override IHashObject DoSum(DbHelper dbHelper, out int itemCount)
			{
				itemCount = 30; //装作总明细有 30 条记录
				IHashObject sum = new HashObject();
				sum["qty"] = 1234;
				sum["money"] = 1234;
				return sum;
			}

			protected override DataTable DoQuery(Galbenia.Web.Script.DbHelper dbHelper, int first, int count)
			{
				table = new DataTable();

				#region 创建测试数据 table1 = ...
				// 装作ref在当前一页返回的结果
				TestHelper.AddIntColumns(table, "type");
				TestHelper.AddStringColumns(table, "billno", "no", "name");
				TestHelper.AddDecimalColumns(table, "qty", "price", "money");

				// Page number from the first-row offset at ten rows per page, e.g. first 20 gives
				// page 3.
				int page = first / 10 + 1;

				string goods = "商品" + page + "1";
				AddRecord(table, 1, null, null, "【0001】" + goods, null, null, null);
				// Next(2, 5) gives 2 to 4 detail rows for the first goods. The second goods gets 6
				// minus that count, so each page has 6 detail rows plus 4 header and subtotal
				// rows.
				int count1 = new Random().Next(2, 5);
				int sum1 = 0;
				for (int i = 1; i <= count1; i++)
				{
					AddRecord(table, 0, "单据" + i, "0001", goods, i, 1, i);
					// qty equals i, so the subtotal is 1+…+count1, e.g. 6 for three rows.
					sum1 += i;
				}
				AddRecord(table, 2, "小计", null, null, sum1, 1, sum1);

				goods = "商品" + page + "2";
				AddRecord(table, 1, null, null, "【0002】" + goods, null, null, null);
				int count2 = 6 - count1;
				int sum2 = 0;
				for (int i = 1; i <= count2; i++)
				{
					AddRecord(table, 0, "单据" + i, "0002", goods, i, 1, i);
					sum2 += i;
				}
				AddRecord(table, 2, "小计", null, null, sum2, 1, sum2);
				#endregion

				return table;
			}

			void IPagerDataCellMerge.AddCellMergeItems(CellMergeItemCollection items)
			{
				int i = 0;
				foreach (DataRow row in table.Rows)
				{
					// type marks the row kind: 1 is a goods header, 2 is a subtotal, and 0 is a
					// detail row left unmerged.
					int type = (int)row["type"];
					if (type == 1)
					{
						//合并本行的若干单元格
						CellMergeItem item = items.Add(i, "billno", "money", "name");
						item.TextBgColor = "#EAF7FF";
					}
					else if (type == 2)
					{
						//合并本行的若干单元格
						CellMergeItem item = items.Add(i, "billno", "name", "billno");
						item.TextAlign = Galbenia.Web.Script.HAlign.Left;
					}
					// i counts every row, including detail rows, so it stays the table row index
					// passed to items.Add.
					i++;
				}
			}


			private static void AddRecord(DataTable table, params object[] values)
			{
				// values must follow the column order type, billno, no, name, qty, price, money.
				table.Rows.Add(values);
			}


			public override void AddSummaryItems(SummaryItemCollection items)
			{
				// Totals come from the fixed numbers in DoSum, not from the rows on the page.
				IHashObject sum = GetSumData();
				items.Add("qty", sum["qty"]);
				items.Add("money", sum["money"]);
			}
		}
	}

	static class TestHelper
	{
		internal static void AddStringColumns(DataTable table, params string[] names)
		{
			foreach (string name in names)
			{
				AddColumn(table, name);
			}
		}

		/// <summary>
		/// A new DataColumn defaults to the string type, which AddStringColumns relies on; the
		/// other helpers change the type after adding the column.
		/// </summary>
		private static DataColumn AddColumn(DataTable table, string name)
		{
			DataColumn column = new DataColumn();
			column.ColumnName = name;
			table.Columns.Add(column);
			return column;
		}

		internal static void AddIntColumns(DataTable table, params string[] names)
		{
			foreach (string name in names)
			{
				DataColumn column = AddColumn(table, name);
				column.DataType = typeof(int);
			}
		}

		internal static void AddDecimalColumns(DataTable table, params string[] names)
		{
			foreach (string name in names)
			{
				DataColumn column = AddColumn(table, name);
				column.DataType = typeof(decimal);
			}
		}
	}
}
