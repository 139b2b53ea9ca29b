/*
 * Page class that only runs the base initialization and sets no context data.
 */
namespace Galbenia.UITests.Edits
{
	public class CheckBox : Galbenia.Web.Script.Page
	{
		public override void Initialize()
		{
			base.Initialize();
		}
	}
}
