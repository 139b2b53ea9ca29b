/*
 * Page whose Initialize only runs the base page initialization and adds no context data.
 */
using Galbenia.Web.Script;
using NUnit.Framework;
using Galbenia.UITests;
using Galbenia.WebUnit;

namespace Galbenia.UITests.Layout
{
    public class LayoutDemo_Order : Page
    {
        public override void Initialize()
        {
            base.Initialize();
        }
    }
}
