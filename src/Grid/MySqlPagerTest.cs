/*
 * NUnit UI fixture for the MySqlPager page with pixel tests off. One test clicks inside pager
 * mysql_pager1 and waits for pagerDataLoaded. The other changes the summary, waits for the web
 * call to succeed, and then checks the result through a client action method.
 */
using ArtOfTest.WebAii.ObjectModel;
using Galbenia.WebUnit;
using NUnit.Framework;

namespace Galbenia.UITests.Grid
{
	[TestFixture]
	public class MySqlPagerTest : UIPageTest
	{
		protected override string GetTestPage()
		{
			return "~/Grid/MySqlPager.gspx";
		}

		protected override bool GetIsNeedPixelTest()
		{
			return false;
		}

		[Test]
		public void 点击2取第二页数据()
		{
			Element pager = Form.GetById("mysql_pager1");
			// Clicks 198 pixels from the pager's left edge, at half its height.
			ClickInElement(pager, 198, pager.GetRectangle().Height / 2);
			WaitForTestState("pagerDataLoaded", 5000);
		}

		[Test]
		public void 更新合计()
		{
			Form.Click("btnChangeSummary");
			WaitForWebCallSucceed();
			Form.InvokeActionMethod("outerTestChangeSummary", new object[0]);
		}
	}
}
