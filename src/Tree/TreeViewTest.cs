/*
 * Fixture that sets the StaticTree element's _selectionChanged value to "false", clicks at offset
 * 42,33 inside the tree, and waits for that attribute to read "true". The test therefore passes
 * only once the page sets the value again after the click.
 */
using NUnit.Framework;
using Galbenia.WebUnit;
using ArtOfTest.WebAii.Timing;

namespace Galbenia.UITests.Tree
{
    [TestFixture]
    public class TreeViewTest : UIPageTest
    {
        protected override string GetTestPage()
        {
            return "~/Tree/TreeView.gspx";
        }

        protected override bool GetIsNeedPixelTest()
        {
            return false;
        }

        [Test]
        public void 点普通树第二个节点触发selectionChanged事件()
        {
            ArtOfTest.WebAii.ObjectModel.Element tree = Form.GetById("StaticTree");
            tree.SetValue("_selectionChanged", "false");
            ClickInElement(tree, 42, 33);
            tree.Wait.ForAttributes("_selectionChanged=true");
        }
    }
}
