/*
 * Page whose Login web method stores the fixed user id 8888 in the session under LoginUserId.
 */
using System.Web.UI;

using Galbenia.Web.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Login
{
    public class DoLogin : Galbenia.Web.Script.Page
    {
        public override void Initialize()
        {
            base.Initialize();
        }
        [WebMethod]
        public void Login()
        {
            Session["LoginUserId"] = 8888;
        }
    }
}
