/*
 * Fixture that opens PagerSum.gspx without pixel testing, waits for a web call to succeed, and
 * then calls the page-side outerTestSum check.
 */
using Galbenia.WebUnit;
using NUnit.Framework;

namespace Galbenia.UITests.Grid
{
    [TestFixture]
    public class PagerSumTest : UIPageTest
    {
        protected override string GetTestPage()
        {
            return "~/Grid/PagerSum.gspx";
        }
        protected override bool GetIsNeedPixelTest()
        {
            return false;
        }

        [Test]
        public void 检查合计()
        {
            WaitForWebCallSucceed();
            Form.InvokeActionMethod("outerTestSum");
        }
    }
}
