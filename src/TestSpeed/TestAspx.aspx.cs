/*
 * ASP.NET Web Forms page whose Page_Load handler does nothing.
 */
using System;

using Galbenia.Web.Script;
using System.Web.UI;

namespace Galbenia.UITests.TestSpeed
{
    public class TestAspx : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
