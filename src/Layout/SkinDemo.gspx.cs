/*
 * Page for the skin demo whose Initialize only runs the base page initialization, adding nothing
 * else.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI;
using Galbenia.Web.Script.UI.Form;

namespace Galbenia.UITests.Layout
{
    /// <summary>
    /// Skin的使用
    /// </summary>
    public class SkinDemo : Page
    {
        public override void Initialize()
        {
            base.Initialize();
        }
    }
}
