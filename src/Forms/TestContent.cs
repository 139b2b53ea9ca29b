/*
 * Page class that only runs the base initialization and sets no context data.
 */
using Galbenia.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Forms
{
	public class TestContent : Page
	{
		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
