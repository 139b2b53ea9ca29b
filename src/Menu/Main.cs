/*
 * Menu main page whose setup does nothing beyond the base initialization.
 */
using Galbenia.Web.Script;
using Galbenia.UITests.Menu;
using Galbenia.WebUnit;
using NUnit.Framework;

namespace Galbenia.UITests.Menu
{
	public class Main : Page
	{

		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
