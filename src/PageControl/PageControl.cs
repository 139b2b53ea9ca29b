using Galbenia.Web.Script;

namespace Galbenia.UITests.PageControl
{
	public class PageControl : Page
	{
		public override void Initialize()
		{
			// Page that adds nothing to Context; only base initialization runs.
			base.Initialize();
		}
	}
}
