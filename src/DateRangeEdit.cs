/*
 * Web control that renders a date range editor: a div holding a horizontal panel with a type
 * drop-down and start and end date editors. Child IDs come from this control's ID plus the
 * suffixes _type, _date1 and _date2. The date editors bind to the data fields date1 and date2. Its
 * client type is DateRangeEdit in the Galbenia.UITests namespace, and its script resource is
 * registered in InitScript.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Script.UI;

namespace Galbenia.UITests
{
	/// <summary>
	/// 日期范围编辑框
	/// </summary>
	public class DateRangeEdit : WebControl
	{
		protected override string GetScriptNamespace()
		{
			return "Galbenia.UITests";
		}

		protected override string GetScriptTypeName()
		{
			return "DateRangeEdit";
		}

		protected override void InitScript()
		{
			base.InitScript();
			Page.RegisterScriptResourceInclude("Tags/UITests.js");
		}

		protected override void BeginRender(HtmlTextWriter writer)
		{
			base.BeginRender(writer);
			writer.WriteBeginDiv();
		}

		protected override void EndRender(HtmlTextWriter writer)
		{
			base.EndRender(writer);

			// The panel is written after the base.EndRender output and before the closing tag, so
			// the editors sit inside the div begun in BeginRender.
			HPanel panel = CreateControl<HPanel>();

			DropDownEdit typeEdit = CreateControl<DropDownEdit>();
			// The drop-down offers a single entry, with value 0 and text 今天.
			typeEdit.ListItems = "0=今天";
			typeEdit.ID = this.ID + "_type";
			typeEdit.Width = 80;
			panel.AddItem(null, typeEdit);

			DateEdit date1Edit = CreateControl<DateEdit>();
			date1Edit.ID = this.ID + "_date1";
			date1Edit.DataField = "date1";
			date1Edit.Label = "起始日期";
			date1Edit.Width = 85;
			panel.AddItem(null, date1Edit);

			DateEdit date2Edit = CreateControl<DateEdit>();
			date2Edit.ID = this.ID + "_date2";
			date2Edit.DataField = "date2";
			date2Edit.Label = "结束日期";
			date2Edit.Width = 85;
			panel.AddItem(null, date2Edit);

			panel.RenderTag(writer);

			writer.WriteEndTag();
		}
	}
}
