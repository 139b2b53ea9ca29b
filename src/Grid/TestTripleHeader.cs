/*
 * Page whose grid reads a pager that builds 12 rows in memory instead of querying, although it
 * still passes the SQL Server connection string to its base. The columns are name, three decimal
 * quantities and a remark, and the three quantities are registered as summary items.
 */
using System;
using System.Data;
using Galbenia.Core;
using Galbenia.Data;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid {
    [NoNeedLogin]
    public class TestTripleHeader : Page {
        public override void Initialize() {
            base.Initialize();
            Context["list"] = new QueryPager();
        }

        [Serializable]
        class QueryPager : DbPagerDataSource {
            public QueryPager()
                : base(SysUtils.Sql2000ConnectionString) {
            }

            protected override DataTable DoQuery(DbHelper dbHelper) {
                DataTable table = new DataTable();
                DataColumn col = new DataColumn();
                col.ColumnName = "name";
                table.Columns.Add(col);

                for (int i = 1; i <= 3; i++) {
                    col = new DataColumn();
                    col.ColumnName = "qty" + i;
                    col.DataType = typeof(decimal);
                    table.Columns.Add(col);
                }

                col = new DataColumn();
                col.ColumnName = "remark";
                table.Columns.Add(col);


                // Row n gets qty1 = n, qty2 = 2n and qty3 = 3n, so row 4 holds 4, 8 and 12. Array
                // slots 1 to 3 line up with the quantity columns because of the order in which the
                // columns were added.
                int lineCount = 12;
                for (int i = 0; i < lineCount; i++) {
                    object[] rowData = new object[5];
                    int line = i + 1;
                    rowData[0] = "商品" + line;
                    for (int qty = 1; qty <= 3; qty++) {
                        rowData[qty] = qty * line;
                    }
                    rowData[4] =  "第" + line + "行";

                    table.Rows.Add(rowData);
                }

                return table;
            }


            public override void AddSummaryItems(SummaryItemCollection items) {
                items.Add("qty1");
                items.Add("qty2");
                items.Add("qty3");
            }
        }
    }
}
