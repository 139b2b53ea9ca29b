/*
 * Defines a user selector and attaches it to an edit box and a grid column. UserSelector names its
 * client script type Galbenia.UITests.Common.UserSelector, sets its size to 280 by 150 and
 * includes selectors.js when its script is set up. UserEdit and UserColumn each create their own
 * UserSelector.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI;

namespace Galbenia.UITests.Common
{
    public class UserSelector : Selector
    {
        public UserSelector()
        {
            ScriptNamespace = "Galbenia.UITests.Common";
            ScriptTypeName = "UserSelector";
            SelectorWidth = 280;
            SelectorHeight = 150;
        }
        public override void InitScript()
        {
            base.InitScript();
            Page.RegisterScriptResourceInclude("Common/selectors.js");
        }
    }
    public class UserEdit : SelectorEdit
    {
        public UserEdit()
        {
            Selector = new UserSelector();
            AutoFocusNext = true;
        }
    }
    public class UserColumn : SelectorColumn
    {
        public UserColumn()
        {
            Selector = new UserSelector();
        }
    }
}
