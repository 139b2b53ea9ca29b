/*
 * NUnit fixture that drives Edits.gspx through UIPageTest with pixel testing off. Most tests fill
 * one editor by id and then call a page-side outerTest... method, which checks the value inside
 * the page. The Label and HiddenField tests assert on the DOM directly instead.
 */
using System;

using NUnit.Framework;

using Galbenia.WebUnit;
using ArtOfTest.WebAii.ObjectModel;

namespace Galbenia.UITests.Edits
{
    [TestFixture]
    public class EditsTest : UIPageTest
    {
        protected override string GetTestPage()
        {
            return "~/Edits/Edits.gspx";
        }
        /// <summary>
        /// Returning false keeps UIPageTest.DoAfterClassInit from starting a pixel comparison for
        /// this fixture.
        /// </summary>
        protected override bool GetIsNeedPixelTest()
        {
            return false;
        }

        [Test]
        public void Label_取内容()
        {
            Element el = Form.GetById("Label");
            Assert.AreEqual("_文本_", el.InnerText);

            Element el2 = Form.GetById("Label2");
            Assert.AreEqual("####", el2.InnerText);

            // The static label is found by its text and must have no id attribute, so the expected
            // attribute value is the empty string.
            el = Find.ByContent("静态标签");
            Assert.IsNotNull(el);
            Assert.AreEqual(String.Empty, el.GetAttributeValueOrEmpty("id"));
        }

        [Test]
        public void HiddenField_存在()
        {
            Element el = Form.GetById("Hidden");
            Assert.AreEqual(InputElementType.Hidden, el.InputElementType);
        }

        [Test]
        public void TextEdit_存取值()
        {
            Form.SetText("Name", "abc");
            // This test does not check the stored value itself; the page-side outerTestTextEdit
            // method does.
            Form.InvokeActionMethod("outerTestTextEdit");
        }

        [Test]
        public void PasswordEdit_存取值()
        {
            // SetText returns the element it filled, so its input type can be checked without a
            // second lookup.
            Element el = Form.SetText("Password", "456");
            Assert.AreEqual(InputElementType.Password, el.InputElementType);
            Form.InvokeActionMethod("outerTestPasswordEdit");
        }
        [Test]
        public void NumberEdit_存取值()
        {
            Form.SetText("Qty", "1.23");
            Form.InvokeActionMethod("outerTestNumberEdit");
        }
        [Test]
        public void DateEdit_存取值()
        {
            Form.InputText("Date", "2008-06-24");
            Form.InvokeActionMethod("outerTestDateEdit");
        }

        [Test]
        public void TimeEdit_存取值()
        {
            Form.InputText("Time", "14:26:00");
            Form.InvokeActionMethod("outerTestTimeEdit");
        }

        [Test]
        public void DateTimeEdit_存取值()
        {
            Form.InputText("DateTime", "2008-06-25 08:58:00");
            Form.InvokeActionMethod("outerTestDateTimeEdit");
        }

        [Test]
        public void SpinEdit_存取值()
        {
            Form.SetText("Int", "123");
            Form.InvokeActionMethod("outerTestSpinEdit");
        }

        [Test]
        public void CheckBox_存取值()
        {
            Form.Check("Check", true);
            Form.InvokeActionMethod("outerTestCheckBox");
        }
        [Test]
        public void RadioButton_存取值()
        {
            Form.Check("Radio", true);
            Form.InvokeActionMethod("outerTestRadioButton");
        }
        [Test]
        public void Button_click事件()
        {
            Form.Click("btnShowData");
            // The click only starts the handler. WaitForTestState blocks until the page reports
            // the buttonClicked state.
            WaitForTestState("buttonClicked");
        }

        [Test]
        public void 保存数据()
        {
            // Fills the editors with the same values the single-field tests use and leaves the
            // radio button unset. outerTestSaveData then checks them together.
            Form.SetText("Name", "abc");
            Form.SetText("Password", "456");
            Form.SetText("Qty", "1.23");
            Form.InputText("Date", "2008-06-24");
            Form.InputText("Time", "14:26:00");
            Form.SetText("Int", "123");
            Form.InputText("DateTime", "2008-06-25 08:58:00");
            Form.Check("Check", true);
            Form.InvokeActionMethod("outerTestSaveData");
        }
    }
}
