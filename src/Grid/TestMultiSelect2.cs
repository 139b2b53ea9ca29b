/*
 * Page that publishes a MultiSelectPager as a data source and, from a second instance, items 0 to
 * 10 under allData.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Ajax;

namespace Galbenia.UITests.Grid
{
    public class TestMultiSelect2 : Page
    {
        public override void Initialize()
        {
            base.Initialize();
            Context["multiSelectDataSource"] = new MultiSelectPager();
            Context["allData"] = new MultiSelectPager().GetItemList(0, 11);
        }
    }
}
