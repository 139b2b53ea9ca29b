/*
 * DbPage that publishes two DbPagerDataSource subclasses, each built with
 * SysUtils.MySqlConnectionString. "big" has a DoQuery that ignores the helper and returns two rows
 * in a decimal Sum column, and AddSummaryItems totals that column. "empty" has a DoQuery that
 * returns a table with no columns and no rows.
 */
using System;
using System.Data;

using Galbenia.Web.Script;
using Galbenia.Web.Script.Content;

namespace Galbenia.UITests.Grid
{
    public class Pager : DbPage
    {
        public override void Initialize()
        {
            base.Initialize();
            Context["big"] = new BigDbPagerDataSource();
            Context["empty"] = new EmptyDbPagerDataSource();
        }
        [Serializable]
        class BigDbPagerDataSource : DbPagerDataSource
        {
            public BigDbPagerDataSource()
                : base(SysUtils.MySqlConnectionString)
            {
            }
            protected override DataTable DoQuery(DbHelper dbHelper)
            {
                const int ROW_COUNT = 2;
                DataTable result = new DataTable();
                DataColumn col = new DataColumn();
                col.ColumnName = "Sum";
                col.DataType = typeof(decimal);
                result.Columns.Add(col);

                for(int i = 0; i < ROW_COUNT; i++)
                {
                    int v = i + 1;
                    // The rows are 11223344557200 and 22446689114400. Their total, 33670033671600,
                    // is beyond the int range, so the decimal column keeps the sum exact.
                    result.Rows.Add(new object[] { v * 11223344557200m});
                }
                return result;
            }
            public override void AddSummaryItems(SummaryItemCollection items)
            {
                items.Add("Sum");
            }
        }
        [Serializable]
        class EmptyDbPagerDataSource : DbPagerDataSource
        {
            public EmptyDbPagerDataSource() 
                : base(SysUtils.MySqlConnectionString)
            {
            }
            protected override DataTable DoQuery(DbHelper dbHelper)
            {
                DataTable result = new DataTable();
                return result;
            }
        }
    }
}
