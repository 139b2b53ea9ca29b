/*
 * Page that, on each Initialize, rebuilds a MySQL table named test with three rows and puts two
 * pager data sources over it into the page Context as list1 and list2. The first source only
 * supplies a select clause to its SQL pager base. The second runs the whole query itself and
 * returns a DataTable.
 */
using System.Data;
using System.Linq;
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI.Form;
using Galbenia.Web.Script.UI;

namespace Galbenia.UITests.Content
{
    public class ListView : DbPage
    {
        public override void Initialize()
        {
            base.Initialize();

            // 初始化数据

            using (DbHelper dbHelper = SysUtils.CreateMySqlDbHelper())
            {
                // Dropping before the create means each load starts from a new table rather than
                // adding rows to an old one.
                dbHelper.DropTable("test");
                dbHelper.ExecuteNonQuerySQL("create table test(name varchar(10))");

                // i runs from 1 to 3, inserting 名称1, 名称2 and 名称3.
                int i = 1;
                while (i <= 3)
                {
                    dbHelper.AddParameter("name", "名称" + i);
                    dbHelper.ExecuteNonQuerySQL("insert into test values(@name)");
                    i++;
                }
            }

            Context["list1"] = new MySqlPagerDataSource(SysUtils.MySqlConnectionString);
            Context["list2"] = new MySqlPagerDataSource2(SysUtils.MySqlConnectionString);
        }

        #region 内部类

        private class MySqlPagerDataSource : SqlPagerDataSource
        {
            public MySqlPagerDataSource(string connectionString) : base(connectionString) { }

            protected override void DoPrepare(DbHelper dbHelper, SqlPagerParams pagerParams)
            {
                // Only the select clause is filled in here; nothing else on pagerParams is set.
                pagerParams.SelectClause = "select * from test";
            }
        }

        private class QueryParams
        {
            public string name = null;
        }

        private class MySqlPagerDataSource2 : DbPagerDataSource<QueryParams>
        {
            public MySqlPagerDataSource2(string connectionString) : base(connectionString) { }

            protected override DataTable DoQuery(DbHelper dbHelper)
            {
                return dbHelper.ExecuteSQL("select * from test");
            }
        }
        #endregion
    }
}
