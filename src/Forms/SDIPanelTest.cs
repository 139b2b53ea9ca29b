/*
 * Fixture that derives directly from PageTest, so UIPageTest's DoAfterClassInit hook does not run.
 * It clicks btnShowPage on SDIPanel.gspx and, once WaitForForm passes in the new form, expects
 * that form's lbOk element to read "OK".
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
    public class SDIPanelTest : PageTest
    {
        protected override string GetTestPage()
        {
            return "~/Forms/SDIPanel.gspx";
        }
        
        [Test]
        public void ShowPage()
        {
            Form.Click("btnShowPage");
            WaitForForm(DoCheckShowPage);
        }
        public void DoCheckShowPage(Form popup)
        {
            Element el = popup.GetById("lbOk");
            Assert.AreEqual("OK", el.InnerText);
        }
    }
}
