/*
 * Page whose initialization only runs the base page setup and adds no context data.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid
{
	public class TestFormBind : Page
	{
		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
