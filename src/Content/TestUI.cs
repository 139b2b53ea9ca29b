/*
 * Page that stores five items in Context under "list"; AddItem builds an item holding only a
 * "name" key and appends it, so the list keeps the order of the calls.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Content
{
    public class TestUI : Page
    {
        public override void Initialize()
        {
            base.Initialize();
            IHashObjectList list = new HashObjectList();
            AddItem(list, "第一");
            AddItem(list, "第二");
            AddItem(list, "第三");
            AddItem(list, "第四");
            AddItem(list, "第五");
            Context["list"] = list;
        }
        private static void AddItem(IHashObjectList list, string name)
        {
            IHashObject item = new HashObject();
            item["name"] = name;
            list.Add(item);
        }
    }
}
