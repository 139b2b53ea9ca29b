/*
 * Page that only runs the base initialization and adds no context data.
 */
using System.Web;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Forms {
    public class TestLoopOpen : Page {
        public override void Initialize() {
            base.Initialize();
        }
    }
}
