/*
 * Page that binds a grid data source sized by the Count query value; int.Parse throws if Count is
 * missing or not numeric.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.TestSpeed {
    public class GridSpeed3 : Page {
        public override void Initialize() {
            base.Initialize();

            int count = int.Parse(Request.QueryString["Count"]);
            Context["list"] = new GridSpeedDataSource(count);
        }
    }
}
