/*
 * Page that fills two HashObject dictionaries keyed "0" to "2" for grid column binding. kinds maps
 * each key to the text 项0 to 项2, and flags maps it to the web resource URL of images/flag0.gif to
 * flag2.gif.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI.Form;

namespace Galbenia.UITests.Grid
{
    /// <summary>
    /// 表格列绑定一批字典
    /// </summary>
    public class TestGridBind : Page
    {
        public override void Initialize()
        {
            base.Initialize();

            {
                // kind列绑定

                HashObject kinds = new HashObject();
                for (int i = 0; i < 3; i++) kinds[i.ToString()] = "项" + i;
                Context["kinds"] = kinds;
            }

            {
                // flag列绑定

                HashObject flags = new HashObject();
                for (int i = 0; i < 3; i++) flags[i.ToString()] = Context.PageInfo.GetWebResourceUrl("images/flag" + i + ".gif");
                Context["flags"] = flags;
            }
        }
    }
}
