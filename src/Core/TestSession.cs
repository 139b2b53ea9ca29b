/*
 * Keeps a sample object and a one-item list in session state, creating each only when the session
 * lacks it, and exposes both in the page context under data and list.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Core
{
	public class TestSession : Page
	{
		public override void Initialize()
		{
			base.Initialize();

			IHashObject data = (IHashObject)Session["data"];
			if (data == null)
			{
				data = new HashObject();
				data["text"] = "文本内容";
				Session["data"] = data;
			}
			Context["data"] = data;

			IHashObjectList list = (IHashObjectList)Session["list"];
			if (list == null)
			{
				IHashObject item = new HashObject();
				item["text"] = "文本内容2";
				list = new HashObjectList();
				list.Add(item);
				Session["list"] = list;
			}
			Context["list"] = list;
		}
	}
}
