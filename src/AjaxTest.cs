/*
 * UI test fixture for the Ajax page that calls client action methods or clicks a button, then
 * waits for the web call to succeed before the next step.
 */
using NUnit.Framework;
using Galbenia.WebUnit;
using ArtOfTest.WebAii.ObjectModel;
using Galbenia.Web.Script;

namespace Galbenia.UITests
{
    [TestFixture]
    public class AjaxTest : PageTest
    {
        /// <summary>
        /// 测试地址
        /// </summary>
        protected override string GetTestPage()
        {
            return "~/Ajax/Ajax.gspx";
        }

        [Test]
        public void 异步调用()
        {
            Form.InvokeActionMethod("outerTestAsync");
            // Waiting here means outerTestAjax runs only after the asynchronous call has finished,
            // not from inside its callback.
            WaitForWebCallSucceed();
            Form.InvokeActionMethod("outerTestAjax"); // 异步调用的回调函数中再调用会出错
        }

        [Test]
        public void 异步调用不用自己创建代理()
        {
            Form.InvokeActionMethod("outerTestAsync2");
            WaitForWebCallSucceed();
        }

        [Test]
        public void WebCall()
        {
            Form.Click("btnTest");
            WaitForWebCallSucceed();
            Form.InvokeActionMethod("outerTestAjax");
        }
    }
}
