/*
 * UI test fixture that loads the Layouts page and checks element geometry. It checks spacer and
 * panel gaps, equal steps between repeated label and panel pairs, the alignment of panels nested
 * in a grid, and that a hidden panel carries none in its style. Expected gaps are fixed pixel
 * counts, and vertical gaps add a browser-dependent offset from GetOffset.
 */
using System;
using NUnit.Framework;
using Galbenia.WebUnit;
using System.Drawing;
using ArtOfTest.WebAii.ObjectModel;

namespace Galbenia.UITests.Edits
{
    [TestFixture]
    public class LayoutsTest : UIPageTest
    {
        protected override string GetTestPage()
        {
            return "~/Layout/Layouts.gspx";
        }

        [Test]
        public void HSpacer()
        {
            Rectangle hspacer1Layout = Form.GetById("HSpacer1").GetRectangle();
            Rectangle hspacer2Layout = Form.GetById("HSpacer2").GetRectangle();
            // HSpacer2 must start exactly 4 pixels after HSpacer1's right edge; for example, Left
            // 10 and Width 20 expect Left 34.
            Assert.AreEqual(hspacer1Layout.Left + hspacer1Layout.Width + 4, hspacer2Layout.Left);
        }

        [Test]
        public void VSpacer()
        {
            Rectangle vspacer1Layout = Form.GetById("VSpacer1").GetRectangle();
            Rectangle vspacer2Layout = Form.GetById("VSpacer2").GetRectangle();
            // Vertical gap is 8 pixels plus GetOffset, so 10 pixels in most browsers and 8 in
            // Firefox or IE8.
            Assert.AreEqual(vspacer1Layout.Top + vspacer1Layout.Height + 8 + GetOffset(), vspacer2Layout.Top);
        }

        private int GetOffset()
        {
            // Returns 0 for Firefox or IE8 and 2 for any other browser; every vertical gap
            // assertion adds it to its expected value.
            return IsTestingFirefox || IsTestingIE8 ? 0 : 2;
        }

        [Test]
        public void HPanel()
        {
            Rectangle l11 = Form.GetById("HPanel1_label").GetRectangle();
            Rectangle v11 = Form.GetById("HPanel1").GetRectangle();
            Rectangle l12 = Form.GetById("HPanel2_label").GetRectangle();
            Rectangle v12 = Form.GetById("HPanel2").GetRectangle();

            // The second label and panel must shift right by the same positive amount, and each
            // panel must sit 8 pixels after its own label.
            int lDelta = l12.Left - l11.Left;
            int vDelta = v12.Left - v11.Left;
            Assert.IsTrue(lDelta > 0 && vDelta == lDelta);
            Assert.AreEqual(l11.Left + l11.Width + 8, v11.Left);
            Assert.AreEqual(l12.Left + l12.Width + 8, v12.Left);

            // The second label starts 14 pixels after the first panel's right edge.
            Assert.AreEqual(v11.Left + v11.Width + 14, l12.Left);
        }

        [Test]
        public void VPanel()
        {
            Rectangle l11 = Form.GetById("VPanel1_label").GetRectangle();
            Rectangle v11 = Form.GetById("VPanel1").GetRectangle();
            Rectangle l21 = Form.GetById("VPanel2_label").GetRectangle();
            Rectangle v21 = Form.GetById("VPanel2").GetRectangle();

            // The stacked pairs move down by the same positive step and keep their left edges
            // aligned.
            int lDelta = l21.Top - l11.Top;
            int vDelta = v21.Top - v11.Top;
            Assert.IsTrue(lDelta > 0 && vDelta == lDelta);
            Assert.IsTrue(l11.Left == l21.Left);
            Assert.IsTrue(v11.Left == v21.Left);

            // Gap below the first panel is 3 pixels plus GetOffset.
            Assert.AreEqual(v11.Top + v11.Height + 3 + GetOffset(), v21.Top);
        }

        [Test]
        public void VPanel中两个HPanel()
        {
            Rectangle r11 = Form.GetById("VHPanel1").GetRectangle();
            Rectangle r12 = Form.GetById("VHPanel2").GetRectangle();
            Rectangle r21 = Form.GetById("VHPanel3").GetRectangle();
            Rectangle r22 = Form.GetById("VHPanel4").GetRectangle();

            // VHPanel1 and VHPanel2 form the top row and VHPanel3 and VHPanel4 the bottom one.
            // Both columns must share one vertical step, and both rows one horizontal step.
            int vDelta = r21.Top - r11.Top;
            int lDelta = r22.Top - r12.Top;
            Assert.IsTrue(vDelta > 0 && lDelta == vDelta);
            vDelta = r12.Left - r11.Left;
            lDelta = r22.Left - r21.Left;
            Assert.IsTrue(vDelta > 0 && lDelta == vDelta);

            Assert.IsTrue(r11.Left == r21.Left);
            Assert.IsTrue(r12.Left == r22.Left);

            Assert.AreEqual(r12.Top + r12.Height + 3 + GetOffset(), r22.Top);
        }

        [Test]
        public void 隐藏的()
        {
            Element pHidden = Form.GetById("pHidden");
            // Passes when the style attribute text contains none in any letter case, such as
            // display:none.
            Assert.IsTrue(pHidden.GetAttributeValueOrEmpty("style").IndexOf("none", StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
