/*
 * Page class with no logic beyond calling base Initialize.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Menu
{
    public class TestMenu : Page
    {
        public override void Initialize()
        {
            base.Initialize();
        }
    }
}
