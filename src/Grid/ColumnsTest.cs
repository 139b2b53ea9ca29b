/*
 * Browser tests for the Columns grid page. One test checks the DOM of a read-only grid cell by
 * cell. The others type values into editable column grids, or click a link, selector or button
 * column, and then let page script confirm the result through an action method or a test state.
 */
using System;
using Galbenia.WebUnit;
using NUnit.Framework;
using ArtOfTest.WebAii.ObjectModel;

namespace Galbenia.UITests.Grid
{
	[TestFixture]
	public class ColumnsTest : UIPageTest
	{
		protected override string GetTestPage()
		{
			return "~/Grid/Columns.gspx";
		}

		protected override bool GetIsNeedPixelTest()
		{
			return false;
		}

		[Test]
		public void 只读()
		{
			Element gridStatic = Form.GetById("readOnly");
			// A grid renders as two children: a header div, then a content div that holds a single
			// table.
			Assert.AreEqual(2, gridStatic.ChildNodes.Count);

			//标题栏
			Element gridHeader = gridStatic.ChildNodes[0];
			Assert.AreEqual("div", gridHeader.TagName);
			Assert.AreEqual("链接名称时间百分比内容", gridHeader.InnerText);

			//数据栏
			Element gridContent = gridStatic.ChildNodes[1];
			Assert.AreEqual("div", gridContent.TagName);
			Assert.AreEqual(1, gridContent.ChildNodes.Count);

			Element table = gridContent.ChildNodes[0];
			Assert.AreEqual("table", table.TagName);
			Assert.AreEqual(1, table.ChildNodes.Count);

			Element tbody = table.ChildNodes[0];
			Assert.AreEqual("tbody", tbody.TagName);
			Assert.AreEqual(2, tbody.ChildNodes.Count);

			Element tr1 = tbody.ChildNodes[0];
			Assert.AreEqual("tr", tr1.TagName);
			// Outside Firefox, padded cells render two non-breaking space entities in their text;
			// on Firefox, null concatenates as an empty string.
			string padding = PageTest.IsTestingFirefox ? null : "&nbsp;&nbsp;";
			Assert.AreEqual("上ab" + padding + "c2008-01-01 12:34:5612.3%" + padding + "单行", tr1.InnerText);

			Element tr2 = tbody.ChildNodes[1];
			Assert.AreEqual("下def2008-12-31 12:34:5645.6%Line1Line2", tr2.InnerText);
		}

		[Test]
		public void TextColumn()
		{
			Form.Focus("textColumn");
			this.GridInputTexts("abc", "def");
			// Hands the check to the named page-side method once both cells hold the typed values.
			Form.InvokeActionMethod("outerTestTextColumn");
		}

		[Test]
		public void NumberColumn()
		{
			Form.Focus("numberColumn");
			this.GridInputTexts("1.2", "3.4");
			Form.InvokeActionMethod("outerTestNumberColumn");
		}


		[Test]
		public void DateColumn()
		{
			Form.Focus("dateColumn");
			this.GridInputTexts("2008-7-2", "2008-7-3");
			Form.InvokeActionMethod("outerTestDateColumn");
		}

		[Test]
		public void HyperLinkColumn()
		{
			//弹出窗口
			Element grid = Form.GetById("readOnly");
			grid.SetValue<string>("_clicked", "false");
			// The offset 14,68 must land on the link in the row whose text is 下, as the _link
			// check below expects.
			ClickInElement(grid, 14, 68);
			grid.Wait.ForAttributes("_clicked=true");
			Assert.AreEqual("下", grid.GetAttributeValueOrEmpty("_link"));
		}

		[Test]
		public void SelectorColumn()
		{
			//测试选择器模式
			string name = "selectorColumn";
			Form.Focus(name);
			Form.ClickColumnButton(name, @"User_User.Name");
			// The selector column opens a popup form; DoSelectorFormLoaded confirms it and waits
			// for it to close before the page check runs.
			WaitForForm(DoSelectorFormLoaded);
			Form.InvokeActionMethod("outerTestSelectorColumn");
		}

		private void DoSelectorFormLoaded(Form popup)
		{
			popup.Click("btnOk");
			WaitForFormDisposed();
		}

		[Test]
		public void ButtonColumn点按钮触发buttonClick事件()
		{
			string name = "buttonColumn";
			Form.Focus(name);
			Form.ClickColumnButton(name, "User");
			// Fails unless page script reports buttonClicked within the 1000 timeout.
			WaitForTestState("buttonClicked", 1000);
		}
	}
}
