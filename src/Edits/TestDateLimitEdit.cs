/*
 * Page that puts today's date as date1 and a day count of 10 into context "data" for binding.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Edits {
    public class TestDateLimitEdit : Page {
        public override void Initialize() {
            base.Initialize();
            IHashObject data = new HashObject();
            data["date1"] = System.DateTime.Today;
            data["days"] = 10;
            Context["data"] = data;
        }
    }
}
