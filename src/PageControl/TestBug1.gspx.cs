/*
 * Page whose Initialize adds nothing beyond the base page initialization.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI.Form;

namespace Galbenia.UITests.PageControl
{
    public class TestBug1 : Page
    {
        public override void Initialize()
        {
            base.Initialize();
        }
    }
}
