/*
 * Page that puts four values into context "data" for drop-down binding: one number and three
 * strings, with C and D holding the same string.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Edits {
    public class TestDropDownEditBind : Page {
        public override void Initialize() {
            base.Initialize();
            IHashObject data = new HashObject();
            data["A"] = 1;
            data["B"] = "二";
            data["C"] = "四";
            data["D"] = "四";
            Context["data"] = data;
        }
    }
}
