/*
 * Panel height layout page whose setup does nothing beyond the base initialization.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Layout
{
	public class LayoutDemo_PanelHeight : Page
	{
		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
