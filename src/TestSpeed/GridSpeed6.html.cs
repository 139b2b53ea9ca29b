/*
 * Page that parses the Count query-string value and publishes a TwoRowColumnExpandQueryPager built
 * with it under list2. A missing or non-numeric Count makes int.Parse throw.
 */
using Galbenia.Web.Script;

using Galbenia.UITests.Grid;

namespace Galbenia.UITests.TestSpeed
{
    public class GridSpeed6 : Page
    {
        public override void Initialize()
        {
            base.Initialize();
            int count = int.Parse(Request.QueryString["Count"]);
            Context["list2"] = new TwoRowColumnExpandQueryPager(count);
        }
    }
}
