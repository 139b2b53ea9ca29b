/*
 * Page whose Initialize only runs the base page initialization; its markup and scripts do the
 * rest.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI.Form;
using Galbenia.Web.Script.UI;

namespace Galbenia.UITests.ToolBar
{
    /// <summary>
    /// 需要此页的javascript库
    /// </summary>
    public class LargeToolBar : Page
    {
        public override void Initialize()
        {
            base.Initialize();
        }
    }
}
