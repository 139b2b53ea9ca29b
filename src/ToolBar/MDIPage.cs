/*
 * MDI page whose setup does nothing beyond the base initialization.
 */
using Galbenia.Web.Script;
using NUnit.Framework;

namespace Galbenia.UITests.ToolBar
{

	public class MDIPage : Page
	{
		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
