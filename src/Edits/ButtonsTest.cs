/*
 * UI tests that drive the Buttons page in a browser, with pixel comparison switched off. Each
 * dialog-button test clicks a launcher button and lets a callback act on the popup that opens. It
 * then waits for a marker attribute on the launcher to become true and for the popup to close.
 * Other tests click the image and speed buttons, check a hover image swap and a tooltip, and
 * trigger alert and confirm dialogs through page action methods.
 */
using System;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.Win32;
using Galbenia.WebUnit;
using NUnit.Framework;

namespace Galbenia.UITests.Edits {
    [TestFixture]
    public class ButtonsTest : UIPageTest {
        protected override string GetTestPage() {
            return "~/Edits/Buttons.gspx";
        }

        protected override bool GetIsNeedPixelTest() {
            return false;
        }

        /// <summary>
        /// The marker is reset to "false" before the click, so the later wait for "=true" passes
        /// only if this run's popup handling set it again. The wait allows 1000 ms, and the popup
        /// must then be disposed.
        /// </summary>
        private void TestButton(string buttonId, string attrName, FormLoadedEventHandler onFormLoaded) {
            Element element = this.Form.GetById(buttonId);
            element.SetValue(attrName, "false");
            this.Click(element);
            WaitForForm(onFormLoaded);
            element.Wait.ForAttributes(1000, attrName + "=true");
            WaitForFormDisposed();
        }

        /// <summary>
        /// The three-button and OK/Cancel variants differ only in which launcher element id opens
        /// the popup.
        /// </summary>
        private void TestThreeButton(string attrName, FormLoadedEventHandler onFormLoaded) {
            TestButton("btnTestButtons", attrName, onFormLoaded);
        }


        private void TestOkCancelButton(string attrName, FormLoadedEventHandler onFormLoaded) {
            TestButton("btnTestOkCancelButton", attrName, onFormLoaded);
        }


        [Test]
        public void OkButton点击触发ok事件并关闭表单() {
            TestThreeButton("_okClicked", DoOkForm);
        }

        private void DoOkForm(WebUnit.Form popup) {
            popup.Click("btnOk");
        }


        [Test]
        public void CancelButton点击触发close事件并关闭表单() {
            TestThreeButton("_closeClicked", DoCancelForm);
        }

        private void DoCancelForm(WebUnit.Form popup) {
            popup.Click("btnCancel");
        }


        /// <summary>
        /// Clicking btnClose is checked against the same _closeClicked marker that the cancel
        /// button uses.
        /// </summary>
        [Test]
        public void CloseButton点击触发ok事件并关闭表单() {
            TestThreeButton("_closeClicked", DoCloseForm);
        }

        private void DoCloseForm(WebUnit.Form popup) {
            popup.Click("btnClose");
        }

        [Test]
        public void OkCancelButton敲回车触发ok事件并关闭表单() {
            TestOkCancelButton("_okClicked", DoFormPressEnter);
        }

        /// <summary>
        /// The popup argument is unused here; the key press is sent through the test base instead
        /// of being clicked on an element.
        /// </summary>
        private void DoFormPressEnter(WebUnit.Form popup) {
            this.PressEnter();
        }


        [Test]
        public void OkCancelButton按Esc触发cancel事件并关闭表单() {
            TestOkCancelButton("_cancelClicked", DoFormPressEsc);
        }

        private void DoFormPressEsc(WebUnit.Form popup) {
            this.PressEsc();
        }


        [Test]
        public void ImageButton点击触发click事件() {
            this.Form.Click("btnImage");
            WaitForTestState("buttonClicked", 1000);
        }

        [Test]
        public void ImageButton鼠标悬停后图片变化() {
            Element element = this.Form.GetById("btnImage");
            this.Desktop.Mouse.HoverOver(element.GetRectangle());
            // The condition is polled for up to 1000 ms, until the image source ends with the
            // hover image path.
            element.Wait.ForCondition(DoWaitForImageSrcChange, false, null, 1000);
        }

        private bool DoWaitForImageSrcChange(Element element, object custom) {
            // The element is refreshed first, so the src read below reflects the hover change and
            // not the earlier value.
            element.Refresh();
            string srcValue = element.GetAttributeValueOrEmpty("src");
            return srcValue.EndsWith("images/galbeniaHover.jpg");
        }


        [Test]
        public void SpeedButton点击触发click事件() {
            this.Form.Click("btnSpeed");
            WaitForTestState("buttonClicked", 1000);
        }

        [Test]
        public void SpeedButton支持提示() {
            Element element = this.Form.GetById("btnSpeed");
            Assert.AreEqual("帮助提示", element.GetAttributeValueOrEmpty("title"));
        }

        [Test]
        public void Common_ShowModalForm() {
            TestButton("btnTestShowModalForm", "_okClicked", DoOkForm);
        }

        public void 弹出提示对话框并点确定() {
            // The waiter is created before the action runs, so it is already waiting for the
            // dialog with this text; it waits up to 5000 ms.
            AlertDialogWaiter waiter = new AlertDialogWaiter(this, "请点确定");
            this.Form.InvokeActionMethod("outerTestAlert");
            waiter.WaitFor(5000);
        }

        public void 弹出确认对话框并点是() {
            ConfirmDialogWaiter waiter = new ConfirmDialogWaiter(this, "确定要删除吗");
            this.Form.InvokeActionMethod("outerTestConfirm");
            waiter.WaitFor(5000);
        }
    }
}
