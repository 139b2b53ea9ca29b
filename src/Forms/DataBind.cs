/*
 * Page that exposes a FormData instance as "formData" for form binding. Its fields hold an int
 * array, two levels, a user id and name, two decimals, a masked string and a null string.
 */
using System.Web;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Forms {
    public class DataBind : Page {
        public override void Initialize() {
            base.Initialize();
            Context["formData"] = new FormData();
        }

        class FormData {
            public int[] Types = new[]{1,2};
            public int Level = 1;
            public int Level2 = 2;
            public string UserId = "100";
            public string UserName = "张三";
            public decimal Money1 = 1.23M;
            public decimal Money2 = 3.45M;
            public string Money3 = "****";
            public string MoneyNull = null;
        }
    }
}
