/*
 * Page that puts a data source under Context["list"] whose query builds a ten-row DataTable in
 * memory, without using the database helper. The table has Name, Code, Qty, Price, Remark, Checked
 * and Percent columns, and Qty is the only summary item.
 */
using System;
using System.Data;
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI.Form;
using Galbenia.Web.Script.UI;

namespace Galbenia.UITests.TestLeak
{
    /// <summary>
    /// 泄漏测试。
    /// </summary>
    public class TestGridLeak2 : Page
    {
        public override void Initialize()
        {
            base.Initialize();

            Context["list"] = new ListDbPagerDataSource();
        }

        #region 内部类

        [Serializable]
        private class ListDbPagerDataSource : DbPagerDataSource
        {
            public ListDbPagerDataSource()
                : base(SysUtils.MySqlConnectionString)
            {
            }

            protected override DataTable DoQuery(DbHelper dbHelper)
            {
                DataTable DT = new DataTable();
                DataColumn DC;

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

                for (int i = 0; i < 10; i++)
                {
                    int index = i + 1;
                    string indexStr = index.ToString();
                    // For row n: Name 商品n, Code two digits (01), Qty 10n, and Price 1.111(n-1), so
                    // row 1 is 0. Remark is 第 n 个, Checked is true on odd n, and Percent is
                    // 0.888n.
                    object[] items = new object[] { "商品" + indexStr, index.ToString("00"), index * 10, (index - 1) * 1.111M, " 第 " + indexStr + " 个",
                        i % 2 == 0, index * 0.888M
                    };
                    // Rows.Add assigns the array values to columns by position, so the array must
                    // keep the column order defined above.
                    DT.Rows.Add(items);
                }
                return DT;
            }

            public override void AddSummaryItems(SummaryItemCollection items)
            {
                items.Add("Qty");
            }
        }
        #endregion
    }
}
