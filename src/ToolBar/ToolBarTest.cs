/*
 * UI test fixture for the ToolBar page with pixel testing turned off. It checks a disabled
 * button's markup, the text toolbar's caption, and click handling by clicking fixed points inside
 * the toolbar. It also checks the right-aligned layout against a copy.
 */
using System;
using System.Drawing;
using ArtOfTest.WebAii.ObjectModel;
using Galbenia.UITests.ToolBar;
using Galbenia.Web.Script.UI;
using NUnit.Framework;
using Galbenia.Web.Script.UI.Form;

namespace Galbenia.UITests.ToolBar
{
    [TestFixture]
    public class ToolBarTest : UIPageTest
    {
        protected override string GetTestPage() { return "~/ToolBar/ToolBar.gspx"; }
        protected override bool GetIsNeedPixelTest() { return false; }

        [Test]
        public void 变灰处理()
        {
            Element btn = Form.GetById("btnDisabled");
            string result = btn.Content;
            // Matches disabled only with a leading space, so it must appear as a separate word in
            // the content; the content is shown on failure.
            Assert.IsTrue(result.Contains(" disabled"), result);
        }

        [Test]
        public void 文本显示()
        {
            Element toolBar = Form.GetById("toolBar_text");
            string result = toolBar.InnerText;
            Assert.IsTrue(result.StartsWith("文本"), result);
        }

        [Test]
        public void 点击按钮触发click事件()
        {
            // Clicks at fixed pixel points (27,13) and (49,13) inside toolbar, so moving or
            // resizing its buttons breaks the test. Each click then waits, with a limit of 1000,
            // for the page to set its state flag.
            Form.ClickInElement("toolBar", 27, 13);
            WaitForTestState("_button1Clicked", 1000);
            Form.ClickInElement("toolBar", 49, 13);
            WaitForTestState("_button2Clicked", 1000);
        }

        [Test]
        public void 按钮右对齐的布局()
        {
            // 前面的元素不占上空间，应该拿后面的元素做对比，应该拿toolBar_copy
            Rectangle toolBarLayout = Form.GetById("toolBar").GetRectangle();
            Rectangle toolBarCopyLayout = Form.GetById("toolBar_copy").GetRectangle();
            // 上下边缘区别
            Assert.IsTrue(toolBarCopyLayout.Top > toolBarLayout.Top && toolBarCopyLayout.Bottom < toolBarLayout.Bottom);
            // 实际位置区别
            Assert.IsTrue((toolBarLayout.Right - toolBarCopyLayout.Right) < 10);
        }
    }
}
