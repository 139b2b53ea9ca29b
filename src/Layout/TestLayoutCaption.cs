/*
 * Layout caption test page whose setup does nothing beyond the base initialization.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Layout
{
	public class TestLayoutCaption : Page
	{

		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
