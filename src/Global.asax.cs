/*
 * ASP.NET application class that configures the framework once at start-up: the login page, the
 * tag library, the grid settings store and the global Settings. It also registers itself as both
 * the report initializer and the database helper factory. The interface methods it implements are
 * reached through those Settings entries. Through them, database helpers get a MySQL connection,
 * and reports get company master fields and a quick-print flag. Each new session gets a fixed
 * login user id, so pages run as a logged-in user.
 */
using System;
using Galbenia.Web.Common;
using Galbenia.Web.Script;

namespace Galbenia.UITests
{
	public class Global : System.Web.HttpApplication, IReportInit, IDbHelperCreator
	{
		protected void Application_Start(object sender, EventArgs e) 
		{
            // The LoginUserId session key named here is the same one Session_Start fills and the
            // grid settings store is created with.
            Page.RegisterLoginPage("~/Login/DoLogin.gspx", "LoginUserId");
            TagLibrary.Register("Galbenia.UITests", new TestTagLibrary());
            Galbenia.Web.Script.UI.GridConfig.RegisterStoreProvider(Galbenia.Web.Script.UI.GridConfig.CreateDefaultStore("LoginUserId"));

            Settings.RequiredCPrintVersion = "10.2.0.442";
            Settings.ButtonAutoWidth = true;
            Settings.ReportInit = this;
            Settings.MaxMDIPageCount = 20;

            string defaultWebRequestTimeout = System.Configuration.ConfigurationManager.AppSettings["defaultWebRequestTimeout"];
            if (!string.IsNullOrEmpty(defaultWebRequestTimeout))
            {
                // int.Parse throws FormatException on non-numeric text; an absent or empty setting
                // leaves the timeout unchanged.
                Settings.DefaultWebRequestTimeout = int.Parse(defaultWebRequestTimeout);
            }

            Settings.GridDefaultAllowCopy = true;
            Settings.GridDefaultAllowResize = true;
            Settings.ClientWidthContextName = "DefaultWidth";
            Settings.ClientHeightContextName = "DefaultHeight";
            Settings.GridDefaultAutoPagerPageSize = true;
            Settings.DbHelperCreator = this;

            WebUtils.StopMonitorDataDirs();
        }

        DbHelper IDbHelperCreator.CreateDbHelper()
        {
            return SysUtils.CreateMySqlDbHelper();
        }

        void IReportInit.AddMasterFields(IHashObject fields)
        {
            fields["公司名称"] = "示例科技";
            fields["公司电话"] = "000-00000000";
        }

        void IReportInit.SetReportParams(ReportParams reportParams)
        {
            // Quick print is on only when the setting is exactly the lowercase text true; any
            // other value or a missing key turns it off.
            reportParams.QuickPrint = System.Configuration.ConfigurationManager.AppSettings["Report.QuickPrint"] == "true";
        }

        protected void Session_Start(object sender, EventArgs e) 
		{
            // 模拟登陆
            Session["LoginUserId"] = 123;
        }

        protected void Application_BeginRequest(object sender, EventArgs e) 
		{

		}

        protected void Application_AuthenticateRequest(object sender, EventArgs e) 
		{

		}

		protected void Application_Error(object sender, EventArgs e) 
		{

		}

		protected void Session_End(object sender, EventArgs e) 
		{

		}

		protected void Application_End(object sender, EventArgs e) 
		{
            WebUtils.LogApplicationEnd();
        }
	}
}
