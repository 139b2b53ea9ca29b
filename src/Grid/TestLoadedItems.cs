/*
 * Page that binds a multi-select grid to a pager over 100 generated items, coded "001" to "100".
 */
using System;
using System.Linq;
using System.Web;
using Galbenia.Core;
using Galbenia.Web.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid {
    public class TestLoadedItems : Page {
        public override void Initialize() {
            base.Initialize();
            Context["multiSelectDataSource"] = new LoadItemsPager();
        }
    }

    [Serializable]
    public class LoadItemsPager : PagerDataSource {
        const int itemsLength = 100;
        public override int GetItemCount() {
            return itemsLength;
        }

        public override object GetItemList(int first, int count) {
            HashObjectList list = new HashObjectList();
            // The loop stops at the smaller of 100 and first + count. For example, first 90 with
            // count 20 yields codes 091 to 100, and a first of 100 or more yields an empty list.
            for (int i = first; i < Math.Min(itemsLength, first + count); i++) {
                HashObject item = new HashObject();
                item["code"] = (i + 1).ToString("000");
                list.Add(item);
            }
            return list;
        }
    }
}
