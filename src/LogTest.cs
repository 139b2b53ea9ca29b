/*
 * UI test fixture that opens the LogTimming page and reloads it twenty times in a row, asserting
 * nothing about the results.
 */
using Galbenia;
using Galbenia.UITests;
using Galbenia.Web.Script;
using Galbenia.WebUnit;
using NUnit.Framework;

namespace Galbenia.UITests
{
    [TestFixture]
    public class LogTest : PageTest
    {
        protected override string GetTestPage()
        {
            return "~/WebLog/LogTimming.gspx";
        }

        [Test]
        public void 测计时()
        {
            for (int i = 0; i < 20; i++)
            {
                Refresh();
            }
        }
    }
}
