/*
 * Page that adds nothing of its own; Initialize only calls the base.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Core
{
    public class TestDynaImage : Page
    {
        public override void Initialize()
        {
            base.Initialize();
        }
    }
}
