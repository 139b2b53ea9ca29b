/*
 * Page that stores a ColumnExpandInfo named Size in Context under columnExpand. It holds the data
 * fields size0 and size1 and, in the same order, the captions 33 and 44.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid
{
    public class TestExpandColumn : Page
    {
        public override void Initialize()
        {
            base.Initialize();
            ColumnExpandInfo columnExpand = new ColumnExpandInfo();
            columnExpand.Name = "Size";
            columnExpand.DataFields.Add("size0");
            columnExpand.DataFields.Add("size1");
            columnExpand.Captions.Add("33");
            columnExpand.Captions.Add("44");
            Context["columnExpand"] = columnExpand;
        }
    }
}
