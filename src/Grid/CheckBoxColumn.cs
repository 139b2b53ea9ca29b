using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid
{
	public class CheckBoxColumn : Page
	{
		/// <summary>
		/// Page that adds nothing to Context; only base initialization runs.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
