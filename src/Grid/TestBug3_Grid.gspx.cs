using Galbenia.Web.Script;
using Galbenia.Web.Script.UI;

namespace Galbenia.UITests.Grid
{
    public class TestBug3_Grid : Page
    {
        public override void Initialize()
        {
            // No server-side setup; the grid case is in the markup.
            base.Initialize();
        }
    }
}
