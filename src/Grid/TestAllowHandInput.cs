/*
 * Hand input grid test page whose setup does nothing beyond the base initialization.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid
{
	public class TestAllowHandInput : Page
	{

		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
