/*
 * UI tests that select list box items by clicking at pixel offsets inside each box, then call a
 * page action method that checks the selection.
 */
using System.Windows.Forms;
using NUnit.Framework;

namespace Galbenia.UITests.Edits {
    [TestFixture]
    public class ListBoxTest : UIPageTest {
        protected override string GetTestPage() {
            return "~/Edits/ListBox.gspx";
        }

        protected override bool GetIsNeedPixelTest() {
            return false;
        }

        [Test]
        public void ListBox_选取一个值() {
            this.Form.ClickInElement("ListBox1", 5, 29);
            this.Form.InvokeActionMethod("outerTestListBox1");
        }

        [Test]
        public void ListBox_选取两个值() {
            this.Form.ClickInElement("ListBox2", 5, 10);
            // Holding Shift across the second click extends the selection from the first clicked
            // item to the second, so a range is selected.
            this.Desktop.KeyBoard.KeyDown(Keys.ShiftKey);
            this.Form.ClickInElement("ListBox2", 10, 29);
            this.Desktop.KeyBoard.KeyUp(Keys.ShiftKey);
            this.Form.InvokeActionMethod("outerTestListBox2");
        }
    }
}
