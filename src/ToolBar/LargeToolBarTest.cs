/*
 * UI tests for the large toolbar page with pixel tests off: a disabled button's markup, a text
 * item's start, a click setting a test state, and right-aligned item placement.
 */
using System;
using NUnit.Framework;
using ArtOfTest.WebAii.Controls.HtmlControls;
using Galbenia.Web.Ajax;
using ArtOfTest.WebAii.ObjectModel;
using Galbenia.WebUnit;
using System.Drawing;

namespace Galbenia.UITests.ToolBar
{
	[TestFixture]
	public class LargeToolBarTest : UIPageTest
	{
		protected override string GetTestPage()
		{
			return "~/ToolBar/LargeToolBar.gspx";
		}

		protected override bool GetIsNeedPixelTest()
		{
			return false;
		}

		[Test]
		public void 变灰处理()
		{
			Element script = Form.GetById("btnDisabled");
			string html = script.Content;
			Assert.IsTrue(html.Contains(" disabled"), html);
		}

		[Test]
		public void 文本显示()
		{
			Element script = Form.GetById("toolBar_text");
			string html = script.InnerText;
			Assert.IsTrue(html.StartsWith("文本"), html);
		}

		[Test]
		public void 点击按钮触发click事件()
		{
			// The click lands at offset 43, 22 inside the toolbar, and the test state must appear
			// within a limit of 1000.
			Form.ClickInElement("toolBar", 43, 22);
			PageTest.WaitForTestState("_button1Clicked", 1000);
		}

		[Test]
		public void 按钮右对齐的布局()
		{
			Rectangle rect = Form.GetById("toolBar").GetRectangle();
			Rectangle rectBtn4 = Form.GetById("toolBar_item4").GetRectangle();
			Assert.IsTrue(rectBtn4.Top > rect.Top && rectBtn4.Bottom < rect.Bottom);
			// Right alignment allows a gap of less than 10 between the item's right edge and the
			// bar's right edge.
			Assert.IsTrue(rect.Right - rectBtn4.Right < 10);
		}
	}
}
