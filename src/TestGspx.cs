/*
 * DbPage that puts an empty HashObject in the context as data. It exposes a web method that
 * returns its argument array.
 */
using Galbenia.Web.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests
{
	public class TestGspx : DbPage
	{
		public override void Initialize()
		{
			base.Initialize();
			Context["data"] = new HashObject();
		}

		[WebMethod]
		public object Test(object[] obj)
		{
			return obj;
		}
	}
}
