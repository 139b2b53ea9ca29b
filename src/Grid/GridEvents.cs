/*
 * Page that builds a two-record list of names and decimal quantities, one positive and one
 * negative, and exposes it as "list" for a grid.
 */
using Galbenia.Core;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid {
    public class GridEvents : Page {
        public override void Initialize() {
            base.Initialize();

            IHashObjectList list = new HashObjectList();
            AddRecord(list, "百事可乐", 123);
            AddRecord(list, "王老吉", -456);
            this.Context["list"] = list;
        }

        private void AddRecord(IHashObjectList list, string name, decimal qty) {
            IHashObject record = new HashObject();
            record["Name"] = name;
            record["Qty"] = qty;
            list.Add(record);
        }
    }
}
