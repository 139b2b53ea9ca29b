/*
 * Control that renders, in place of its own tag, a grid with a single column captioned 测试.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI;

namespace Galbenia.UITests
{
	/// <summary>
	/// 带一列的表格
	/// </summary>
	public class MyGrid : WebControl
	{
		public override void RenderTag(HtmlTextWriter writer)
		{
			// The type is fully qualified because the namespace Galbenia.UITests.Grid shares its
			// last segment.
			Galbenia.Web.Script.UI.Grid grid = CreateControl<Galbenia.Web.Script.UI.Grid>();

			Column column = CreateControl<Column>();
			column.Caption = "测试";
			grid.AddColumn(column);

			grid.RenderTag(writer);
		}
	}
}
