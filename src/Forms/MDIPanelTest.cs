/*
 * Fixture for MDIPanel.gspx that opens a child page in two ways and checks the three values the
 * child receives. Each test clicks a button and passes a checker to WaitForForm. The checker reads
 * edTest, edA and edB, closes the child with its close button or with Escape, and then waits for
 * the child to be disposed.
 */
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.Timing;
using ArtOfTest.WebAii.WebControls.GalbeniaWeb.Controls;
using Galbenia.WebUnit;
using Galbenia.Web.Script;
using NUnit.Framework;

namespace Galbenia.UITests.Forms
{
    [TestFixture]
    public class MDIPanelTest : UIPageTest
    {
        protected override string GetTestPage()
        {
            return "~/Forms/MDIPanel.gspx";
        }

        protected override bool GetIsNeedPixelTest()
        {
            return false;
        }

        [Test]
        public void ShowPage传参数()
        {
            Form.Click("btnShowPage");
            WaitForForm(DoCheckShowPageParams);
        }
        public void DoCheckShowPageParams(Form popup)
        {
            Assert.AreEqual("True", popup.GetInputValue("edTest"));
            Assert.AreEqual("啊+abc", popup.GetInputValue("edA"));
            Assert.AreEqual("123", popup.GetInputValue("edB"));
            popup.Click("btnClose");
            // The page has to report mdiChildClosed before the test waits for the form to be
            // disposed.
            WaitForTestState("mdiChildClosed");
            WaitForFormDisposed();
        }

        [Test]
        public void ShowModal传参数()
        {
            Form.Click("btnShowModal");
            WaitForForm(DoCheckShowModalParams);
        }
        public void DoCheckShowModalParams(Form popup)
        {
            Assert.AreEqual("False", popup.GetInputValue("edTest"));
            Assert.AreEqual("啊+abc", popup.GetInputValue("edA"));
            Assert.AreEqual("123", popup.GetInputValue("edB"));
            PressEsc();
            WaitForFormDisposed();
        }
    }
}
