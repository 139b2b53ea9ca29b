using Galbenia.Web.Script;

namespace Galbenia.UITests.Reports
{
	public class TestReport : Page
	{
		public override void Initialize()
		{
			// Page that adds nothing to Context; only base initialization runs.
			base.Initialize();
		}
	}
}
