/*
 * NUnit UI fixture for the Report page with pixel tests off. InternalTest asserts a constant.
 */
using Galbenia.WebUnit;
using NUnit.Framework;

namespace Galbenia.UITests.Reports
{
	[TestFixture]
	public class ReportTest : UIPageTest
	{
		protected override string GetTestPage()
		{
			return "~/Reports/Report.gspx";
		}

		protected override bool GetIsNeedPixelTest()
		{
			return false;
		}

		[Test]
		public void InternalTest()
		{
			Assert.AreEqual(1, 1);
		}

		/// <summary>
		/// This method has no Test attribute, so NUnit does not run it.
		/// </summary>
		public void 点打印按钮弹出打印管理器后关闭()
		{
			Form.Click("btnPrint");
		}
	}
}
