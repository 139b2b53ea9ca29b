/*
 * Page that stores a two-row HashObjectList, each row holding one Name value, in Context under
 * "list".
 */
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI;
using Galbenia.Web.Script.Content;

namespace Galbenia.UITests.Content
{
    public class GridView : Page
    {
        public override void Initialize()
        {
            base.Initialize();
            HashObjectList list = new HashObjectList();
            HashObject row = new HashObject();
            row["Name"] = "张三";
            list.Add(row);
            row = new HashObject();
            row["Name"] = "李四";
            list.Add(row);
            Context["list"] = list;
        }
        void DoGrid1ColumnFormat(object sender, FormatTextEventArgs e)
        {
            // A char plus a string concatenates as text, not as numbers, so "abc" becomes "|abc|".
            e.Text = '|' + e.Text + '|';
        }
    }
}
