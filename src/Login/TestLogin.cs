/*
 * Page marked NeedLogin that copies the session's LoginUserId value into the context as
 * loginUserId.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Login
{
	[NeedLogin]
	public class TestLogin : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			Context["loginUserId"] = Session["LoginUserId"];
		}
	}
}
