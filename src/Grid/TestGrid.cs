/*
 * Grid test page whose setup does nothing beyond the base initialization.
 */
using Galbenia.Web.Script;
using Galbenia.WebUnit;
using NUnit.Framework;

namespace Galbenia.UITests.Grid
{
	public class TestGrid : Page
	{

		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
