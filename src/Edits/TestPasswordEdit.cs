/*
 * Page that only runs the base initialization and adds no context data.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Edits {
    public class TestPasswordEdit : Page {
        public override void Initialize() {
            base.Initialize();
        }
    }
}
