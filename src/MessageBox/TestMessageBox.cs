/*
 * Message box test page whose setup does nothing beyond the base initialization.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.MessageBox
{
	public class TestMessageBox : Page
	{

		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
