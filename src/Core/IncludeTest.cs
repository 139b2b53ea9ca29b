/*
 * NUnit fixture that loads the Include page, clicks btnB, and waits for the "buttonClicked" test
 * state with a timeout of 1000.
 */
using Galbenia.WebUnit;
using NUnit.Framework;

namespace Galbenia.UITests.Core
{
	[TestFixture]
	public class IncludeTest : PageTest
	{
		protected override string GetTestPage()
		{
			return "~/Core/Include.gspx";
		}

		[Test]
		public void 有btnB按钮可点击()
		{
			Form.Click("btnB");
			WaitForTestState("buttonClicked", 1000);
		}
	}
}
