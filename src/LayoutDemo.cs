/*
 * Page class that only runs the base initialization and sets no context data.
 */
using Galbenia.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests
{
	public class LayoutDemo : Page
	{
		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
