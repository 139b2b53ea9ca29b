/*
 * User selector test page whose setup does nothing beyond the base initialization.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Edits
{
	public class TestUserSelector : Page
	{

		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
