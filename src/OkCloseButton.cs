/*
 * Control that renders a horizontal panel of OK, close and print buttons, followed by a report
 * control named 测试打印. The report's BindControl is the print button instance created in the same
 * call, which ties printing to that button.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Script.Actions;
using Galbenia.Web.Script.UI;

namespace Galbenia.UITests
{
	/// <summary>
	/// 确定、关闭、打印按钮组
	/// </summary>
	public class OkCloseButton : WebControl
	{
		public override void RenderTag(HtmlTextWriter writer)
		{
			HPanel panel = CreateControl<HPanel>();

			OkButton okButton = CreateControl<OkButton>();
			panel.AddItem(null, okButton);

			CloseButton closeButton = CreateControl<CloseButton>();
			panel.AddItem(null, closeButton);

			Button printButton = CreateControl<Button>();
			printButton.Text = "打印";
			panel.AddItem(null, printButton);

			// The panel is written before the report control, so the report's output follows the
			// buttons.
			panel.RenderTag(writer);

			Report report = CreateControl<Report>();
			report.ReportName = "测试打印";
			report.CreateReport = true;
			report.BindControl = printButton;
			report.RenderTag(writer);
		}
	}
}
