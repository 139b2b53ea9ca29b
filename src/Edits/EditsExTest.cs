/*
 * NUnit UI fixture that drives the EditsEx page with pixel tests turned off. Most tests work one
 * editor by its ID and then call a page action method whose name begins with outerTest. The two
 * button edit tests instead wait for the "buttonClicked" test state.
 */
using System.Drawing;
using ArtOfTest.WebAii.ObjectModel;
using Galbenia.WebUnit;
using NUnit.Framework;

namespace Galbenia.UITests.Edits
{
	[TestFixture]
	public class EditsExTest : UIPageTest
	{
		protected override string GetTestPage()
		{
			return "~/Edits/EditsEx.gspx";
		}

		protected override bool GetIsNeedPixelTest()
		{
			return false;
		}

		[Test]
		public void DropDownEdit_选取值()
		{
			Element edit = Form.ClickEditButton("DropDown");
			Rectangle rect = edit.GetRectangle();
			// The target point is 10 pixels in from the editor's left and 20 + 10 = 30 pixels
			// below its bottom edge.
			MouseLeftClick(rect.Left + 10, rect.Top + rect.Height + 20 + 10);
			Form.InvokeActionMethod("outerTestDropDownEdit", new object[0]);
		}

		[Test]
		public void RadioButtonList_选取值()
		{
			// Clicks at offset (10, 30) inside the list element before the client check runs.
			Form.ClickInElement("RadioList", 10, 30);
			Form.InvokeActionMethod("outerTestRadioButtonList", new object[0]);
		}

		[Test]
		public void CheckBoxList_选取值()
		{
			Form.ClickInElement("CheckList", 10, 30);
			Form.InvokeActionMethod("outerTestCheckBoxList", new object[0]);
		}

		[Test]
		public void MemoEdit_存取值()
		{
			// The text contains a newline, so the memo round trip covers multi-line values.
			Form.SetText("Memo", "abc\ndef");
			Form.InvokeActionMethod("outerTestMemoEdit", new object[0]);
		}

		[Test]
		public void ButtonEdit点按钮触发buttonClick事件()
		{
			Form.ClickEditButton("buttonEdit");
			WaitForTestState("buttonClicked", 1000);
		}

		[Test]
		public void 异常的ButtonEdit显示后点按钮触发buttonClick事件()
		{
			// btnShowButtonEdit is clicked first so that the hidden button edit is displayed
			// before its button is clicked.
			Form.Click("btnShowButtonEdit");
			Form.ClickEditButton("hiddenButtonEdit");
			WaitForTestState("buttonClicked", 1000);
		}
	}
}
