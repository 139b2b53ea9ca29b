/*
 * Page whose initialization only runs the base page setup and adds no context data.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Ajax
{
	public class TestWebService : Page
	{
		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
