/*
 * Page that sets the context title to "Grid" followed by the No query value. When No is absent,
 * the title is just "Grid".
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Forms
{
	public class AutoWidthBill : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			Context["Title"] = "Grid" + Request.QueryString["No"];
		}
	}
}
