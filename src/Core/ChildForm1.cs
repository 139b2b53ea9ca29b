/*
 * Page whose initialization only runs the base page setup and adds no context data.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Core
{
	public class ChildForm1 : Page
	{
		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
