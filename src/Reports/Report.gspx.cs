/*
 * Report page that publishes three data sources in Context. list1 is a pager over eight generated
 * goods, list2 is a plain array of the first five goods, and list3 is a pager whose query builds a
 * ten-row DataTable in memory. That table has text, decimal, bool, int and date columns. Generated
 * goods come from GetObjectList, which numbers items from first+1, so pages continue the sequence.
 * list3 also declares Qty and Price as summary items.
 */
using System;
using System.Data;
using System.Linq;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Reports
{
	public class Report : Page
	{
		public override void Initialize() 
		{
			base.Initialize();

            // 用分页数据列表
            Context["list1"] = new ListPagerDataSource();

            // 用对象列表
            Context["list2"] = GetObjectList(0, 5);

            // 用查询分页数据列表
            Context["list3"] = new ListDbPagerDataSource();
        }
 
        #region 内部类

        /// <summary>
        /// Plain item shape for the object lists; each of its field names also appears as a column
        /// in the list3 table.
        /// </summary>
        private class Goods
        {
            public string Name;
            public string Code;
            public decimal Qty;
            public decimal Price;
            public string Remark;
            public bool Checked;
            public int sonnum;
        }

        [Serializable]
        private class ListPagerDataSource : PagerDataSource
        {
            public override int GetItemCount()
            {
                return 8;
            }

            public override object GetItemList(int first, int count)
            {
                int total = GetItemCount();
                count = Math.Min(count, total - first); // 处理取最后一页时，要取的条数超过总条数
                // For first 5 and count 5, this passes 3 and yields goods 6 to 8.
                return GetObjectList(first, count);
            }
        }

        private static object[] GetObjectList(int first, int count)
        {
            object[] result = new object[count];
            for (int i = 0; i < count; i++)
            {
                // index is 1-based and continues across pages, but Checked and sonnum use i, the
                // position within this call, so their pattern restarts on every page.
                int index = first + i + 1;
                string indexStr = index.ToString();
                // Item n gets Code as two digits (n=3 gives 03), Qty 10n and Price 1.1n.
                result[i] = new Goods() { Name = "商品" + indexStr, Code = index.ToString("00"), Qty = index * 10, Price = index * 1.1M, Remark = " 第 " + indexStr + " 个",
                    Checked = i % 2 == 0,sonnum=i%3==0?1:0
                };
            }
            return result;
        }

        [Serializable]
        private class ListDbPagerDataSource : DbPagerDataSource
        {
            public ListDbPagerDataSource()
                : base(SysUtils.MySqlConnectionString)
            {
            }

            protected override DataTable DoQuery(DbHelper dbHelper)
            {
                // 用简单的方法动态构造一个DataTable

                DataTable DT = new DataTable();
                DataColumn DC;

                // 第 1 列  
                DC = new DataColumn();
                DC.ColumnName = "Name";
                DT.Columns.Add(DC);

                DC = new DataColumn();
                DC.ColumnName = "Code";
                DT.Columns.Add(DC);

                DC = new DataColumn();
                DC.ColumnName = "Qty";
                DC.DataType = typeof(decimal);
                DT.Columns.Add(DC);

                DC = new DataColumn();
                DC.ColumnName = "Price";
                DC.DataType = typeof(decimal);
                DT.Columns.Add(DC);

                DC = new DataColumn();
                DC.ColumnName = "Price2";
                DC.DataType = typeof(decimal);
                DT.Columns.Add(DC);

                DC = new DataColumn();
                DC.ColumnName = "Remark";
                DT.Columns.Add(DC);

                DC = new DataColumn();
                DC.ColumnName = "Checked";
                DC.DataType = typeof(bool);
                DT.Columns.Add(DC);

                DC = new DataColumn();
                DC.ColumnName = "Percent";
                DC.DataType = typeof(decimal);
                DT.Columns.Add(DC);

                DC = new DataColumn();
                DC.ColumnName = "Percent2";
                DC.DataType = typeof(decimal);
                DT.Columns.Add(DC);

                DC = new DataColumn();
                DC.ColumnName = "Enum";
                DC.DataType = typeof(int);
                DT.Columns.Add(DC);

                DC = new DataColumn();
                DC.ColumnName = "Date";
                DC.DataType = typeof(DateTime);
                DT.Columns.Add(DC);
                
                DC = new DataColumn();
                DC.ColumnName = "sonnum";
                DC.DataType = typeof(int);
                DT.Columns.Add(DC);

                for (int i = 0; i < 10; i++)
                {
                    int index = i + 1;
                    string indexStr = index.ToString();
                    // Values follow the column order above. For row n: Qty 100n and Price
                    // 1.111(n-1). Price2 equals Price except 0.1 in row 1, Percent is null in row
                    // 1 and 0.888n otherwise, and Percent2 is 0.888(n-1). Enum and the day offset
                    // from today cycle 0, 1, 2, and sonnum is 1 every third row.
                    object[] items = new object[] { "商品" + indexStr, index.ToString("00"), index * 100, (index - 1) * 1.111M,index==1?0.1M:(index - 1) * 1.111M, " 第 " + indexStr + " 个",
                        i % 2 == 0, index == 1 ? (object)DBNull.Value : (index * 0.888M), i * 0.888M,i%3,DateTime.Today.AddDays(i%3),i%3==0?1:0
                    };
                    DT.Rows.Add(items);
                }

                return DT;
            }

            public override void AddSummaryItems(SummaryItemCollection items)
            {
                // Qty is added with the extra argument ####, Price by name alone.
                items.Add("Qty", "####");
                items.Add("Price");
            }
        }
        #endregion
    }
}
