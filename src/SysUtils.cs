/*
 * Reads the Sql2000Conn and MySqlConn connection strings from application configuration on every
 * access, and wraps either one in a new DbHelper on request. If an entry is missing, the indexer
 * returns null and reading ConnectionString throws.
 */
using System.Configuration;
using Galbenia.Web.Script;

namespace Galbenia.UITests {
    public static class SysUtils {
        public static string Sql2000ConnectionString {
            get { return ConfigurationManager.ConnectionStrings["Sql2000Conn"].ConnectionString; }
        }

        public static DbHelper CreateSql2000DbHelper() {
            return new DbHelper(Sql2000ConnectionString);
        }

        public static string MySqlConnectionString {
            get { return ConfigurationManager.ConnectionStrings["MySqlConn"].ConnectionString; }
        }

        public static DbHelper CreateMySqlDbHelper() {
            return new DbHelper(MySqlConnectionString);
        }
    }
}
