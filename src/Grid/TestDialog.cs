/*
 * Page that backs a grid with a paged customer query on the SQL Server connection, optionally
 * filtered by contact or company name. The grid shows each customer's first order date and total
 * freight, and freight gets a summary. ClearGridConfig removes the grid configuration saved for
 * this page type under 123 and "grid".
 */
using System;
using System.Data;
using Galbenia.Data;
using Galbenia.Web.Ajax;
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI;

namespace Galbenia.UITests.Grid {
    public class TestDialog : DbPage {
        public override void Initialize() {
            base.Initialize();
            Context["list"] = new CustomerListPagerDataSource(SysUtils.Sql2000ConnectionString);
        }

        [WebMethod]
        public void ClearGridConfig() {
            GridConfig.RemoveGridConfig<TestDialog>(123, "grid");
        }

        [Serializable]
        class QueryParams {
            public string ContactName = null;
            public string CompanyName = null;
        }

        [Serializable]
        class CustomerListPagerDataSource : DbPagerDataSource<QueryParams> {
            public CustomerListPagerDataSource(string connectionString) : base(connectionString) {
            }

            protected override DataTable DoQuery(DbHelper dbHelper) {
                string sql1 = null;
                string sql2 = null;
                // Each name filter becomes a quoted LIKE pattern with wildcards on both sides, so
                // "Ann" matches any value that contains Ann; null or empty filters are skipped.
                if (!string.IsNullOrEmpty(queryParams.ContactName)) {
                    sql1 = "ContactName like " + SqlHelper.GetQuotedStr("%" + queryParams.ContactName + "%");
                }
                if (!string.IsNullOrEmpty(queryParams.CompanyName)) {
                    sql2 = "CompanyName like " + SqlHelper.GetQuotedStr("%" + queryParams.CompanyName + "%");
                }

                string where = string.Empty;
                // With one filter set, the other is null, and concatenating null adds nothing, so
                // sql1 + sql2 is just the set clause. With both set, they are joined by or.
                if (sql1 != null || sql2 != null) {
                    where = " where " + (sql1 != null && sql2 != null ? sql1 + " or " + sql2 : sql1 + sql2);
                }

                // The two subqueries give each customer's earliest order date and freight total;
                // whatever GetOrderClause returns is appended after the where text.
                string sql =
                    "select ContactName,CompanyName,City,Region,Country,(select min(OrderDate) from Orders b where b.CustomerID=a.CustomerID) OrderDate,(select sum(Freight) from Orders b where b.CustomerID=a.CustomerID) FreightSum from Customers a" + where + this.GetOrderClause();
                return dbHelper.ExecuteSQL(sql);
            }

            /// <summary>
            /// FreightSum is registered as a summary item.
            /// </summary>
            public override void AddSummaryItems(SummaryItemCollection items) {
                items.Add("FreightSum");
            }
        }
    }
}
