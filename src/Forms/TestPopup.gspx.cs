/*
 * Page whose Initialize only performs the base page initialization and adds no context data.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI.Form;

namespace Galbenia.UITests.Forms
{
    /// <summary>
    /// 消除弹出窗口的IE8问题
    /// </summary>
    public class TestPopup : Page
    {
        public override void Initialize() 
        {
            base.Initialize();
        }
    }
}
