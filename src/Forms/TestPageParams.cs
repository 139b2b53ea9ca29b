/*
 * Page that reads parameter P from pageParams when that is set, otherwise from the query string.
 * It exposes P with a length label, which shows 0 when P is missing.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Forms {
    public class TestPageParams : Page {
        public override void Initialize() {
            base.Initialize();

            string p = (pageParams != null) ? (string) pageParams["P"] : Request.QueryString["P"];
            Context["text"] = p;
            Context["len"] = "长度 " + (p != null ? p.Length : 0);
        }
    }
}
