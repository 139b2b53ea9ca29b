/*
 * UI test fixture for the cell-merge grid page with pixel comparison off; its single test has no
 * steps.
 */
using ArtOfTest.WebAii.ObjectModel;
using NUnit.Framework;

namespace Galbenia.UITests.Grid {
    [TestFixture]
    public class CellMergeTest : UIPageTest {
        protected override string GetTestPage() {
            return "~/Grid/TestCellMerge.gspx";
        }

        protected override bool GetIsNeedPixelTest() {
            return false;
        }

        [Test]
        public void Test() {
        }
    }
}
