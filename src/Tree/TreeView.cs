/*
 * Page that publishes three tree sources: a two-branch TreeNodeData with values on its top nodes,
 * a DbTreeDataSource over an in-memory table, and one root with ten children. The GetTreeData web
 * method turns a new DbTreeDataSource over the same GetData table into node script data, so the
 * in-page tree and the web-call tree share their rows.
 */
using System.Data;

using Galbenia.Web.Ajax;
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI;


namespace Galbenia.UITests.Tree
{
    public class TreeView : Page
    {
        public override void Initialize()
        {
            base.Initialize();
            TreeNodeData dstree = new TreeNodeData();
            // AddChild returns the new node, so the chained call puts Node11 under Node1 rather
            // than at the top level.
            dstree.AddChild("Node1", 123).AddChild("Node11");
            dstree.AddChild("Node2", 456).AddChild("Node21");
            Context["dataSourceTree"] = dstree;

            // Rows 1 and 2 in GetData have parentId 0, the value passed last here, and rows 11 and
            // 21 point to them.
            Context["dataTableTree"] = new DbTreeDataSource(GetData(), "name", "id", "parentId",0);

            TreeNodeData longtree = new TreeNodeData();
            TreeNodeData longTreeRoot = longtree.AddChild("Node");
            longTreeRoot.AddChild("Node11");
            longTreeRoot.AddChild("Node12");
            longTreeRoot.AddChild("Node13");
            longTreeRoot.AddChild("Node14");
            longTreeRoot.AddChild("Node15");
            longTreeRoot.AddChild("Node16");
            longTreeRoot.AddChild("Node17");
            longTreeRoot.AddChild("Node18");
            longTreeRoot.AddChild("Node19");
            longTreeRoot.AddChild("Node10");
            Context["dataSourceTreeScroll"] = longtree;
        }
        [WebMethod]
        public object GetTreeData()
        {
            return Galbenia.Web.Script.UI.TreeView.GetNodeScriptData(new DbTreeDataSource(GetData(), "name", "id", "parentId", 0));
        }
        static DataTable GetData()
        {
            DataTable dt = new DataTable();
            DataColumn col = new DataColumn();
            col.ColumnName = "id";
            col.DataType = typeof(int);
            dt.Columns.Add(col);
            col = new DataColumn();
            col.ColumnName = "parentId";
            col.DataType = typeof(int);
            dt.Columns.Add(col);
            col = new DataColumn();
            col.ColumnName = "name";
            // name and remark are given no DataType, so they default to string columns.
            dt.Columns.Add(col);
            col = new DataColumn();
            col.ColumnName = "remark";
            dt.Columns.Add(col);
            dt.Rows.Add(new object[] { 1, 0, "节点1", "备注1" });
            dt.Rows.Add(new object[] { 11, 1, "节点11", "备注11" });
            dt.Rows.Add(new object[] { 2, 0, "节点2", "备注2" });
            dt.Rows.Add(new object[] { 21, 2, "节点21", "备注21" });

            return dt;
        }
    }
}
