/*
 * Browser tests for the HtmlControls page. Each test finds a control by id and checks its rendered
 * tag name and then its inner markup, style or src attribute.
 */
using System;
using Galbenia.WebUnit;
using NUnit.Framework;
using ArtOfTest.WebAii.ObjectModel;

namespace Galbenia.UITests.Edits
{
	[TestFixture]
	public class HtmlControlsTest : UIPageTest
	{
		protected override string GetTestPage()
		{
			return "~/Edits/HtmlControls.gspx";
		}

		protected override bool GetIsNeedPixelTest()
		{
			return false;
		}

		[Test]
		public void HtmlLabel显示粗体文字()
		{
			Element element = Form.GetById("HtmlLabel");
			Assert.AreEqual("span", element.TagName);
			// The comparison is exact and case-sensitive, so the markup must read with an
			// upper-case B tag.
			Assert.AreEqual("<B>文字</B>", element.InnerMarkup);
		}

		[Test]
		public void HtmlPanel显示粗体文字()
		{
			Element element = Form.GetById("HtmlPanel");
			Assert.AreEqual("div", element.TagName);
			Assert.AreEqual("<B>文字</B>", element.InnerMarkup);
			
			// Passes when the style attribute contains BORDER in any letter case; a missing style
			// reads as empty and fails.
			Assert.IsTrue(element.GetAttributeValueOrEmpty("style").IndexOf("BORDER", StringComparison.OrdinalIgnoreCase) >= 0);
		}

		[Test]
		public void Image显示图片()
		{
			Element image = Form.GetById("Image");
			Assert.AreEqual("img", image.TagName);
			// EndsWith accepts a relative or absolute URL, provided it ends in the image path.
			Assert.IsTrue(image.GetAttributeValueOrEmpty("src").EndsWith("images/galbenia.jpg"));
		}

		[Test]
		public void IFrame嵌入页面()
		{
			Element image = Form.GetById("IFrame");
			Assert.AreEqual("iframe", image.TagName);
			Assert.IsTrue(image.GetAttributeValueOrEmpty("src").EndsWith("images/galbenia.htm"));
		}
	}
}
