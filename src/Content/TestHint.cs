/*
 * Fills the page context with two sample lists. The hint list is built only on a full request, and
 * the affair list on a full request or while the affairGrid control is being updated; otherwise
 * each context key is set to null. Each private helper wraps one row as a HashObject and appends
 * it to the given list.
 */
using System.Web;
using Galbenia.Web.Script;
using Galbenia.Web.Ajax;

namespace Galbenia.UITests.Content
{
	public class TestHint : Page
	{

		public override void Initialize()
		{
			base.Initialize();

			//用于chatDemo
			IHashObjectList chatList = null;
			if (Context.IsFullRequest)
			{
				chatList = new HashObjectList();
				AddHintItem(chatList, "现金", 1);
				AddHintItem(chatList, "工商银行", 2);
				AddHintItem(chatList, "中国银行", 3);
				AddHintItem(chatList, "建设银行", 4);
			}
			Context["list"] = chatList;

			//用于affair
			IHashObjectList affairList = null;
			if (Context.IsFullRequest || Context.IsUpdatingControl("affairGrid"))
			{
				affairList = new HashObjectList();

				AddAffairItem(affairList, 100, 0, "修老爸手机", null);
				AddAffairItem(affairList, 101, 1, "装修进行时", "http://www.site.example/users/989/target/2650.html");
				AddAffairItem(affairList, 102, 2, "不弹出菜单", null);
			}
			Context["affair"] = affairList;
		}

		private void AddAffairItem(IHashObjectList list, ulong id, int type, string title, string url)
		{
			HashObject item = new HashObject();
			item["id"] = id;
			item["type"] = type;
			item["title"] = title;
			item["url"] = url;
			list.Add(item);
		}

		private void AddHintItem(IHashObjectList list, string account, decimal money)
		{
			HashObject item = new HashObject();
			item["account"] = account;
			// Money is stored as text with two decimals and group separators, so 1 becomes "1.00"
			// under a culture that uses a period.
			item["money"] = money.ToString("n2");
			list.Add(item);
		}
	}
}
