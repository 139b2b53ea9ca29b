/*
 * Fixture for PageControl.gspx that checks page switching through the inline style of each page's
 * container, taken as the parent of edit1 and of grid2. Before the click, only grid2's container
 * has "absolute" in its style. After a click at offset 73,14 inside pcMain, the two containers
 * swap.
 */
using System;
using NUnit.Framework;
using Galbenia.WebUnit;

namespace Galbenia.UITests.PageControl
{
    [TestFixture]
    public class PageControlTest : UIPageTest
    {
        protected override string GetTestPage()
        {
            return "~/PageControl/PageControl.gspx";
        }

        protected override bool GetIsNeedPixelTest()
        {
            return false;
        }

        [Test]
        public void 先只有第一页内容显示_点第二页后第二页内容显示_第一页的隐藏()
        {
            ArtOfTest.WebAii.ObjectModel.Element el1 = Form.GetById("edit1").Parent;
            ArtOfTest.WebAii.ObjectModel.Element el2 = Form.GetById("grid2").Parent;
            Assert.IsTrue(!el1.GetAttributeValueOrEmpty("style").Contains("absolute"));
            Assert.IsTrue(el2.GetAttributeValueOrEmpty("style").Contains("absolute")
                , el2.GetAttributeValueOrEmpty("style"));
            Form.ClickInElement("pcMain", 73, 14);
            // Refreshes the DOM tree so the elements looked up next show the styles after the
            // click.
            ActiveBrowser.RefreshDomTree();
            el1 = Form.GetById("edit1").Parent;
            el2 = Form.GetById("grid2").Parent;
            Assert.IsTrue(el1.GetAttributeValueOrEmpty("style").Contains("absolute")
                , el1.GetAttributeValueOrEmpty("style"));
            Assert.IsTrue(!el2.GetAttributeValueOrEmpty("style").Contains("absolute"));
        }
    }
}
