/*
 * Page that only runs the base initialization and adds no context data.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Reports {
    public class TestReportEmptyGrid : Page {
        public override void Initialize() {
            base.Initialize();
        }
    }
}
