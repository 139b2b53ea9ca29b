/*
 * Page with no logic of its own; Initialize only runs the base page initialization.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI.Form;
using Galbenia.Web.Script.UI;

namespace Galbenia.UITests.Grid
{
    /// <summary>
    /// 表格列中使用按钮泄漏的问题
    /// </summary>
    public class TestGridLeak3 : Page
    {
        public override void Initialize()
        {
            base.Initialize();
        }
    }
}
