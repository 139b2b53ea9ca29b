/*
 * Page that exposes one data object whose money field holds the decimal 1234.56.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Edits
{
	public class TestReplaceText : Page
	{

		public override void Initialize()
		{
			base.Initialize();

			HashObject data = new HashObject();
			data["money"] = 1234.56M;
			Context["data"] = data;
		}
	}
}
