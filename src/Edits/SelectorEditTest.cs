/*
 * UI test that opens the User selector edit's popup, confirms it with OK, and then has a page
 * action method verify the chosen value.
 */
using System.Windows.Forms;
using ArtOfTest.WebAii.ObjectModel;
using Galbenia.WebUnit;
using NUnit.Framework;

namespace Galbenia.UITests.Edits {
    [TestFixture]
    public class SelectorEditTest : PageTest {
        protected override string GetTestPage() {
            return "~/Edits/SelectorEdit.gspx";
        }

        [Test]
        public void SelectorEdit_选取值() {
            Element element = this.Form.ClickEditButton("User");
            WaitForForm(DoSelectorFormLoaded);

            this.Form.InvokeActionMethod("outerTestSelectorEdit");
        }

        private void DoSelectorFormLoaded(WebUnit.Form popup) {
            popup.Click("btnOk");
        }
    }
}
