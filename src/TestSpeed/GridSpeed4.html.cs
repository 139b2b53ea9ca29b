/*
 * Page that only calls the base Initialize.
 */
using Galbenia.Web.Script;



namespace Galbenia.UITests.TestSpeed
{
    public class GridSpeed4 : Page
    {
        public override void Initialize()
        {
            base.Initialize();
        }
    }
}
