/*
 * Page that supplies edit-control test data: an int array under "types", and a two-row table under
 * "dropDownList".
 */
using System.Data;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Edits
{
	public class EditsEx : Page
	{
		public override void Initialize()
		{
			base.Initialize();

			Context["types"] = new int[] { 1, 2 };

			DataTable table = new DataTable();
			DataColumn column = new DataColumn();
			column.ColumnName = "id";
			column.DataType = typeof(int);
			table.Columns.Add(column);

			// No DataType is set, so the name column keeps DataColumn's default type, string.
			column = new DataColumn();
			column.ColumnName = "name";
			table.Columns.Add(column);

			table.Rows.Add(new object[] { 123, "ABC" });
			table.Rows.Add(new object[] { 456, "DEF" });

			Context["dropDownList"] = table;
		}
	}
}
