/*
 * Page whose Initialize only runs the base page initialization and adds nothing else.
 */
using Galbenia.Logging;
using Galbenia.WebUnit;
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI.Form;
using Galbenia.Web.Script.UI;

namespace Galbenia.UITests.Core {
	public class ChildDemo : Page {
		public override void Initialize() {
			base.Initialize();
		}
    }
}
