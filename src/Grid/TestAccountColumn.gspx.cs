/*
 * Holds an empty test page plus a number column whose header is a two-row table. The first row
 * holds the caption spanning all cells, and the second holds one cell per label in cDigits. Right
 * borders mark groups: green after cells 0, 3 and 6, red after cell 9, grey after the others, and
 * none after the last.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI;
using Galbenia.Web.Script.UI.Form;

namespace Galbenia.UITests.Grid
{
    public class TestAccountColumn : Page
    {
        public override void Initialize()
        {
            base.Initialize();
        }
    }

    public class AccountColumn : NumberColumn
    {
        protected override void RenderHeaderContent(HtmlTextWriter writer, string caption)
        {
            writer.WriteBeginTable();
            writer.WriteWidthAttribute("100%");
            writer.WriteTableAttribute(true);

            // 第一行
            writer.WriteBeginTr();
            writer.WriteBeginTd();
            // colspan equals the label count, 12, so the caption spans every cell of the row
            // below.
            writer.WriteAttribute("colspan", cDigits.Length);
            writer.WriteAlignAttribute("center");
            writer.WriteStyleAttribute("border-bottom: 1px solid #87B6EC; padding-top: 2px;");
            writer.WriteText(caption);
            // These two end tags close the caption td and then the first tr.
            writer.WriteEndTag();
            writer.WriteEndTag();

            // 第二行
            writer.WriteBeginTr();
            for (int i = 0, iCount = cDigits.Length; i < iCount; i++)
            {
                writer.WriteBeginTd();
                string borderColor = null;
                switch (i)
                {
                    case 0:
                    case 3:
                    case 6:
                        borderColor = "#008000";
                        break;
                    case 9:
                        borderColor = "#FF0000";
                        break;
                    // Case 11 leaves borderColor null, so the last cell, 分, gets no right border
                    // and its style is only the padding.
                    case 11:
                        break;
                    default:
                        borderColor = "#C0C0C0";
                        break;
                }
                string style = "padding-top: 2px;";
                if (borderColor != null)
                {
                    style += "border-right: 1px solid " + borderColor;
                }
                writer.WriteStyleAttribute(style);
                writer.WriteText(cDigits[i]);
                writer.WriteEndTag();
            }

            // Closes the second tr and then the table.
            writer.WriteEndTag();
            writer.WriteEndTag();
        }

        /// <summary>
        /// Labels run left to right; the switch cases are positions in this array, so changing its
        /// length or order moves the coloured borders.
        /// </summary>
        private static readonly string[] cDigits = new string[] { "十", "亿", "千", "百", "十", "万", "千", "百", "十", "元", "角", "分" };
    }
}
