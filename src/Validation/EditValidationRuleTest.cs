/*
 * Fixture for EditValidationRule.gspx that saves twice. With the form empty it expects the message
 * asking for the name. After Name is filled it expects one element whose inner text holds the
 * quantity's lower-bound and upper-bound messages back to back.
 */
using ArtOfTest.WebAii.ObjectModel;

using Galbenia.Web.Script;
using Galbenia.WebUnit;
using NUnit.Framework;

namespace Galbenia.UITests.Validation
{
    [TestFixture]
    public class EditValidationRuleTest : PageTest
    {
        protected override string GetTestPage()
        {
            return "~/Validation/EditValidationRule.gspx";
        }

        [Test]
        public void 保存时验证()
        {
            Form.Click("btnSave");
            Element el = Find.ByContent("请输入“名称”");
            Assert.IsNotNull(el);

            Form.SetText("Name", "abc");
            Form.Click("btnSave");
            el = Find.ByContent("“数量”要求大于等于“1”"
                + "“数量”要求小于等于“10”"
                , ArtOfTest.WebAii.ObjectModel.FindContentType.InnerText);
            Assert.IsNotNull(el);
        }
    }
}
