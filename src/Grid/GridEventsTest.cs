/*
 * Browser test that checks grid1's markup contains a red color style, compared case-insensitively,
 * which the page's grid events should apply.
 */
using System;
using Galbenia.WebUnit;
using NUnit.Framework;
using ArtOfTest.WebAii.ObjectModel;

namespace Galbenia.UITests.Grid
{
	[TestFixture]
	public class GridEventsTest : UIPageTest
	{
		protected override string GetTestPage()
		{
			return "~/Grid/GridEvents.gspx";
		}

		protected override bool GetIsNeedPixelTest()
		{
			return false;
		}

		[Test]
		public void 改颜色()
		{
			Element grid = Form.GetById("grid1");
			Assert.IsTrue(grid.InnerMarkup.IndexOf("COLOR: #ff0000", StringComparison.OrdinalIgnoreCase) > 0);
		}
	}
}
