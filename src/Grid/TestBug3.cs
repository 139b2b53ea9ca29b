/*
 * Page that only runs the base initialization and adds no context data.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid {
    public class TestBug3 : Page {
        public override void Initialize() {
            base.Initialize();
        }
    }
}
