/*
 * Page that rebuilds a MySQL table of 12 rows, with ids 1 to 12 and qty set to ten times the id,
 * and binds a SQL pager that selects all rows. Any non-empty Slow query value makes every request
 * past the first row start sleep 5 seconds before the select is set.
 */
using System;
using System.Linq;
using System.Web;
using System.Threading;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid {
    public class TestSlowPager : Page {
        public override void Initialize() {
            base.Initialize();

            using (DbHelper db = SysUtils.CreateMySqlDbHelper()) {
                db.DropTable("test");
                db.ExecuteNonQuerySQL("create table test(id bigint unsigned primary key, qty int)");
                // A fresh pair of parameters is added before each insert, so row 3 is inserted
                // with id 3 and qty 30.
                for (int i = 1; i <= 12; i++) {
                    db.AddParameter("id", i);
                    db.AddParameter("qty", i * 10);
                    db.ExecuteNonQuerySQL("insert into test values(@id,@qty)");
                }
            }

            Context["list"] = new TestSlowPagerPager(!string.IsNullOrEmpty(Request.QueryString["Slow"]));
        }

        [Serializable]
        class TestSlowPagerPager : SqlPagerDataSource {
            bool slow;
            public TestSlowPagerPager(bool slow)
                : base(SysUtils.MySqlConnectionString) {
                this.slow = slow;
            }

            protected override void DoPrepare(DbHelper dbHelper, SqlPagerParams pagerParams) {
                // A RowStart of 0 means the first page, which stays fast, so only later pages are
                // delayed.
                if (this.slow && pagerParams.RowStart > 0) {
                    Thread.Sleep(5000);
                }

                pagerParams.SelectClause = "select * from test";
            }
        }
    }
}
