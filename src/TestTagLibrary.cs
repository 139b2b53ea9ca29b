/*
 * Tag library that registers six control types in its constructor, so that pages can use them as
 * tags.
 */
using Galbenia.Web.Script;
using Galbenia.UITests.Common;

namespace Galbenia.UITests {
    public class TestTagLibrary : TagLibrary {
        public TestTagLibrary() {
            RegisterTag(typeof(UserEdit));
            RegisterTag(typeof(UserColumn));
            RegisterTag(typeof(UITests.Grid.AccountColumn));
            RegisterTag(typeof(MyGrid));
            RegisterTag(typeof(OkCloseButton));
            RegisterTag(typeof(DateRangeEdit));
        }
    }
}
