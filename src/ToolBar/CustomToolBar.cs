/*
 * Page that adds nothing beyond the base Initialize.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.ToolBar
{
    public class CustomToolBar : Page
    {
        public override void Initialize()
        {
            base.Initialize();
        }
    }
}
