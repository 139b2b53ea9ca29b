/*
 * Page whose Initialize adds nothing beyond the base page initialization.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI.Form;
using Galbenia.Web.Script.UI;

namespace Galbenia.UITests.Edits
{
	public class TestDropDownEdit : Page
	{
		public override void Initialize() 
		{
			base.Initialize();
		}
	}
}
