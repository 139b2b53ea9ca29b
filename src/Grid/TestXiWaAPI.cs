/*
 * Page whose grid pages through the same filtered customer query as TestDialog, plus CustomerID.
 * Its data source also accepts client state: a positive "time" value is written into every loaded
 * row as an extra column, and a zero or negative value removes that column if it exists.
 */
using System;
using System.Data;
using Galbenia.Data;
using Galbenia.Web.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid {
    public class TestXiWaAPI : DbPage {
        public override void Initialize() {
            base.Initialize();
            Context["list"] = new CustomerListPagerDataSource(SysUtils.Sql2000ConnectionString);
        }

        [Serializable]
        class QueryParams {
            public string ContactName = null;
            public string CompanyName = null;
        }

        [Serializable]
        class CustomerListPagerDataSource : DbPagerDataSource<QueryParams>, IPagerDataState {
            public CustomerListPagerDataSource(string connectionString)
                : base(connectionString) {
            }

            /// <summary>
            /// The state must be an IHashObject, and its "time" entry is read as a long.
            /// </summary>
            void IPagerDataState.SetState(object state) {
                IHashObject args = (IHashObject)state;
                long time = args.GetValue<long>("time");
                DataTable queryData = this.QueryData;
                if (time > 0) {
                    // The column is added only once, so repeated positive times overwrite the
                    // cells instead of adding more columns.
                    if (!queryData.Columns.Contains("time")) {
                        DataColumn dataColumn = new DataColumn();
                        dataColumn.DataType = typeof(long);
                        dataColumn.ColumnName = "time";
                        queryData.Columns.Add(dataColumn);
                    }

                    // Only rows already held in QueryData are stamped; for time 5, every row's
                    // time cell becomes 5.
                    foreach (DataRow row in queryData.Rows) {
                        row["time"] = time;
                    }
                }
                else if (queryData.Columns.Contains("time")) {
                    // Reached for a zero or negative time once a "time" column was added.
                    queryData.Columns.Remove("time");
                }
            }

            protected override DataTable DoQuery(DbHelper dbHelper) {
                string sql1 = null;
                string sql2 = null;
                if (!string.IsNullOrEmpty(queryParams.ContactName)) {
                    sql1 = "ContactName like " + SqlHelper.GetQuotedStr("%" + queryParams.ContactName + "%");
                }
                if (!string.IsNullOrEmpty(queryParams.CompanyName)) {
                    sql2 = "CompanyName like " + SqlHelper.GetQuotedStr("%" + queryParams.CompanyName + "%");
                }

                string where = string.Empty;
                // Concatenating with the null clause leaves only the non-null one; both filters
                // together are joined by or.
                if (sql1 != null || sql2 != null) {
                     where = " where " + (sql1 != null && sql2 != null ? sql1 + " or " + sql2 : sql1 + sql2);
                }

                // CustomerID is selected here in addition to the columns of the TestDialog query.
                string sql =
                    "select CustomerID,ContactName,CompanyName,City,Region,Country,(select min(OrderDate) from Orders b where b.CustomerID=a.CustomerID) OrderDate,(select sum(Freight) from Orders b where b.CustomerID=a.CustomerID) FreightSum from Customers a" + where + this.GetOrderClause();
                return dbHelper.ExecuteSQL(sql);
            }

            /// <summary>
            /// FreightSum gets a summary total.
            /// </summary>
            public override void AddSummaryItems(SummaryItemCollection items) {
                items.Add("FreightSum");
            }
        }
    }
}
