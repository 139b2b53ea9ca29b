/*
 * NUnit UI fixture that clicks through a root menu, a submenu and an item on the MainMenu page,
 * then waits for the _item1Clicked state. Pixel tests are off.
 */
using Galbenia.WebUnit;
using NUnit.Framework;

namespace Galbenia.UITests.Menu
{
	[TestFixture]
	public class MainMenuTest : UIPageTest
	{
		protected override string GetTestPage()
		{
			return "~/Menu/MainMenu.gspx";
		}

		protected override bool GetIsNeedPixelTest()
		{
			return false;
		}

		[Test]
		public void 点击按钮触发click事件()
		{
			Form.ClickInElement("mnuRoot0", 5, 5);
			// The DOM tree is re-read after the first click so that the next lookups see the
			// current page.
			Manager.ActiveBrowser.RefreshDomTree();
			Form.ClickInElement("mnuRoot0_1", 5, 5);
			Form.ClickInElement("miItem1", 5, 5);
			WaitForTestState("_item1Clicked", 1000);
		}
	}
}
