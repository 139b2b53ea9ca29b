/*
 * Page that puts a data source under Context["list"] which builds an in-memory table instead of
 * querying the database. The table has a Name column followed by a quantity and an amount column
 * per customer. Query parameters set how many customers exist and, when not reporting, which page
 * of five customers is shown; reporting takes them all. ExpandColumn reads the built table back,
 * turning each column pair into one customer caption with its two data fields. AddSummaryItems
 * registers every customer column and passes the full customer count along.
 */
using System;
using System.Data;
using System.Linq;
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI;
using Galbenia.Web.Script.UI.Form;
using Galbenia.Web.Validation.Validators;

namespace Galbenia.UITests.Grid
{
    /// <summary>
    /// 用IPagerDataColumnExpand扩展动态表头Grid
    /// </summary>
    public class TestDynamicHeader : Page
    {
        [Serializable]
        private class QueryParams
        {
            /// <summary>
            /// Customer count may not be negative; the default 6 gives two customer pages,
            /// customers 1 to 5 and customer 6.
            /// </summary>
            [MinValue(0)]
            public int CustomerCount = 6;
            public int CustomerPageIndex = 0;
        }

        public override void Initialize()
        {
            base.Initialize();

            Context["list"] = new QueryPager();
        }

        #region 内部类

        [Serializable]
        private class QueryPager : DbPagerDataSource<QueryParams>, IPagerDataColumnExpand
        {
            public QueryPager()
                : base(SysUtils.MySqlConnectionString)
            {
            }

            private const int cCustomerColumnStartIndex = 1;

            protected override DataTable DoQuery(DbHelper dbHelper)
            {
                DataTable DT = new DataTable();
                DataColumn DC;

                DC = new DataColumn();
                DC.ColumnName = "Name";
                DT.Columns.Add(DC);

                int customerIndexStart;
                int customerIndexEnd;
                int customerCout = queryParams.CustomerCount;
                if (!IsReporting)
                {
                    int customerPageIndex = queryParams.CustomerPageIndex;
                    // Pages hold five customers: page 1 with count 6 gives start 5 and end min(6,
                    // 10) = 6, so only customer 6. A page index past the last page makes start
                    // exceed end, leaving only the Name column.
                    customerIndexStart = customerPageIndex * 5;
                    customerIndexEnd = Math.Min(customerCout, customerIndexStart + 5);
                }
                else
                {
                    customerIndexStart = 0;
                    customerIndexEnd = customerCout;
                }

                for (int i = customerIndexStart; i < customerIndexEnd; i++)
                {
                    // Column names use 1-based customer numbers; index 0 gives 客户1_数量 and 客户1_金额.
                    string colStr = (i + 1).ToString();

                    DC = new DataColumn();
                    DC.ColumnName = "客户" + colStr + "_数量";
                    DC.DataType = typeof(decimal);
                    DT.Columns.Add(DC);

                    DC = new DataColumn();
                    DC.ColumnName = "客户" + colStr + "_金额";
                    DC.DataType = typeof(decimal);
                    DT.Columns.Add(DC);
                }

                int total = 12;
                int customerCount = customerIndexEnd - customerIndexStart;
                // 增加数据
                for (int i = 0; i < total; i++)
                {
                    string rowIndexStr = (i + 1).ToString();
                    // One Name slot plus two values per customer on this page.
                    object[] rowData = new object[1 + customerCount * 2];
                    rowData[0] = "商品" + rowIndexStr;
                    int columnIndex = customerIndexStart;
                    int colDataIndex = 1;
                    while (columnIndex < customerIndexEnd)
                    {
                        // Quantity is the 0-based customer index times the 1-based row number, and
                        // amount is that times 1.1. Customer 1 is always 0, and row 3 of customer
                        // 2 gives 3 and 3.3.
                        rowData[colDataIndex++] = columnIndex * (i + 1);
                        rowData[colDataIndex++] = (columnIndex * (i + 1)) * 1.1M;
                        columnIndex++;
                    }
                    DT.Rows.Add(rowData);
                }

                return DT;
            }

            public override void AddSummaryItems(SummaryItemCollection items)
            {
                DataTable DT = QueryData;
                // Starting at 1 skips Name, so every quantity and amount column becomes a summary
                // item. _customercount carries the full count, not just the customers on this
                // page.
                for (int i = 1; i < DT.Columns.Count; i++)
                {
                    items.Add(DT.Columns[i].ColumnName);
                }
                items.Add("_customercount", queryParams.CustomerCount);
            }

            public void ExpandColumn(ColumnExpandInfo info)
            {
                DataTable DT = QueryData;
                info.Name = "Customer";
                // Steps by two over the column pairs. Cutting each name at its first underscore
                // gives captions like 客户1. A name with no underscore, or one at position 0, throws
                // InvalidOperationException.
                for (int i = 1; i < DT.Columns.Count; i += 2)
                {
                    string str = DT.Columns[i].ColumnName;
                    int index = str.IndexOf('_');
                    if (index <= 0) throw new InvalidOperationException();
                    string caption = str.Substring(0, index); // 取下划线前面的部分
                    info.Captions.Add(caption);
                    info.DataFields.Add(caption + "_数量");
                    info.DataFields.Add(caption + "_金额");
                }
            }
        }
        #endregion
    }

}
