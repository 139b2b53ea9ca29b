/*
 * Page whose only code is a call to the base Initialize.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Forms
{
    public class TestException : Page
    {
        public override void Initialize()
        {
            base.Initialize();
        }
    }
}
