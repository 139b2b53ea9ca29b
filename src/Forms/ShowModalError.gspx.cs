/*
 * Page with a nested control that writes a div holding the base output and a red bold 出错 label.
 * BeginRender opens the div after the base begin output, and Render appends the label after the
 * base render. Initialize makes the control usable from the page markup.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI.Form;
using Galbenia.Web.Script.UI;

namespace Galbenia.UITests.Forms
{
    /// <summary>
    /// 弹出模态窗口出错的问题
    /// </summary>
    public class ShowModalError : Page
    {
        public override void Initialize()
        {
            base.Initialize();

            // Registers the nested tag under the Galbenia.UI prefix so the page markup can use it.
            Context.RegisterTag("Galbenia.UI", typeof(MyErrorTag));
        }

        // 这段代码仿照MessageBox中的错误标签
        private class MyErrorTag : WebControl
        {
            protected override string GetScriptTypeName()
            {
                return "MyErrorTag";
            }

            protected override void BeginRender(HtmlTextWriter writer)
            {
                base.BeginRender(writer);    

                writer.WriteBeginDiv();
            }

            protected override void Render(HtmlTextWriter writer)
            {
                base.Render(writer);

                writer.WriteText("<b><font color=red>出错</font></b>");
            }

            protected override void EndRender(HtmlTextWriter writer)
            {
                // Closes the div opened in BeginRender; unlike the other two overrides, it does
                // not call the base method.
                writer.WriteEndTag();
            }
        }
    }
}
