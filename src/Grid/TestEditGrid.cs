/*
 * Page that fills two grid lists with a name, a decimal quantity and today's date. The second list
 * uses long names and large amounts. SaveData returns the __rowIndex value of the first posted
 * record.
 */
using System;
using Galbenia.Core;
using Galbenia.Web.Script;
using Galbenia.Web.Ajax;

namespace Galbenia.UITests.Grid {
    public class TestEditGrid : Page {
        public override void Initialize() {
            base.Initialize();
            IHashObjectList list = new HashObjectList();
            AddRecord(list, "百事可乐", 10.0001M);
            AddRecord(list, "王老吉", 20M);
            this.Context["list"] = list;

            IHashObjectList list2 = new HashObjectList();
            AddRecord(list2, "百事可乐 很长很长很长", 1234567890.12M);
            AddRecord(list2, "王老吉", 4567890123.45M);
            AddRecord(list2, "verylongenglishtext", 1234.56M);
            this.Context["list2"] = list2;
        }

        private void AddRecord(IHashObjectList list, string name, decimal qty) {
            IHashObject record = new HashObject();
            record["Name"] = name;
            record["Qty"] = qty;
            record["Date"] = DateTime.Today;
            list.Add(record);
        }


        [WebMethod()]
        public object SaveData(HashObjectList list) {
            IHashObject record = list[0];
            // The value is unboxed with a direct int cast, so it must arrive as a boxed int.
            int index = (int)record["__rowIndex"];
            return index;
        }
    }
}
