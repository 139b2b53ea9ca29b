/*
 * Page that runs a SUM query through a DbHelper whose command timeout is set to 1, stores the
 * first value of the first row in Context under text, and then disposes the helper.
 */
using System.Data;

using Galbenia.Web.Script;

namespace Galbenia.UITests.Monitor
{
    public class TestMysqlTimeout : Page
    {
        public override void Initialize()
        {
            base.Initialize();
            string connstr = "Server=dbserver.example;User Id=root;Password=<password>;Database=narnia_log;OldSyntax=true";
            using (DbHelper helper = new DbHelper(connstr))
            {
                helper.CommandTimeout = 1;
                DataRow row = helper.ExecuteFirstRowSQL("SELECT SUM(id) FROM weblog_20090225");
                Context["text"] = row[0];
            }            
        }
    }
}
