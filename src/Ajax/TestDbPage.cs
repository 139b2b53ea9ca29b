/*
 * Sets up a one-row "test" table holding 1 when the page initializes; each Refresh call then
 * increments that row and returns the new value. SpFacade counts the table's rows through the
 * context's DbHelper.
 */
using Galbenia.Web.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Ajax {
    public class TestDbPage : DbPage {
        public override void Initialize() {
            base.Initialize();
            DbHelper.DropTable("test");
            this.DbHelper.ExecuteNonQuerySQL("create table test(value int unsigned)");
            this.DbHelper.AddParameter("value", 1);
            this.DbHelper.ExecuteNonQuerySQL("insert into test values(@value)");
            this.Context["value"] = 1;
        }

        [WebMethod]
        public object Refresh() {
            // The update runs before the read, so the first call after Initialize returns 2, then
            // 3, and so on.
            DbHelper.ExecuteNonQuerySQL("update test set value=value+1");
            return DbHelper.ExecuteScalerSQL("select value from test");
        }
    }

    public static class SpFacade {
        static DbHelper DbHelper {
            get { return DbHelper.GetContextDbHelper(); }
        }

        public static int GetCount() {
            return DbHelper.ExecuteIntSQL("select count(*) from test");
        }
    }
}
