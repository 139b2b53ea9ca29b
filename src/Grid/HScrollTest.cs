/*
 * UI tests for the HScroll page. One checks that the grid without horizontal scrolling renders
 * wider than the grid with it. The other types four values into a scrolling grid and lets a page
 * action method verify them.
 */
using ArtOfTest.WebAii.ObjectModel;
using NUnit.Framework;

namespace Galbenia.UITests.Grid {
    [TestFixture]
    public class HScrollTest : UIPageTest {
        protected override string GetTestPage() {
            return "~/Grid/HScroll.gspx";
        }

        protected override bool GetIsNeedPixelTest() {
            return false;
        }

        [Test]
        public void 没有横向滚动的Grid显示宽度要比横向滚动的大() {
            Element g1 = this.Form.GetById("gNoHScroll");
            Element g2 = this.Form.GetById("gHScroll");
            Assert.IsTrue(g1.GetRectangle().Width > g2.GetRectangle().Width);
        }


        [Test]
        public void 有横向滚动条也能正常输入() {
            this.Form.Focus("gInput");
            this.GridInputTexts("1", "2", "3", "4");
            this.Form.InvokeActionMethod("outerTestGridInput");
        }
    }
}
