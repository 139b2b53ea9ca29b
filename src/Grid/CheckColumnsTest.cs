/*
 * UI test for the check-box column grid page with pixel tests turned off. Its one test walks fixed
 * child positions down from the readOnly element to the first row of the inner table and checks
 * that row's text.
 */
using NUnit.Framework;

using Rectangle = System.Drawing.Rectangle;
using Color = System.Drawing.Color;

using ArtOfTest.WebAii.ObjectModel;
using Galbenia.Web.Ajax;
using Galbenia.WebUnit;

namespace Galbenia.UITests.Grid
{
	[TestFixture]
	public class CheckColumnsTest : UIPageTest
	{
		protected override string GetTestPage()
		{
			return "~/Grid/CheckBoxColumn.gspx";
		}

		protected override bool GetIsNeedPixelTest()
		{
			return false;
		}

		[Test]
		public void 只读()
		{
			Element script = Form.GetById("readOnly");
			Element tr = script.ChildNodes[1];
			Element div = tr.ChildNodes[0];
			Element table = div.ChildNodes[0];
			Element tbody = table.ChildNodes[0];
			Element tr2 = tbody.ChildNodes[0];
			Assert.IsTrue(tr2.InnerText.Contains("停用"));
		}
	}
}
