/*
 * Image slide test page whose setup does nothing beyond the base initialization.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Content
{
	public class TestImageSlide : Page
	{

		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
