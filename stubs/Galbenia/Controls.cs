// Stand-in for the Galbenia page framework: controls for page markup, written as plain HTML, and
// the store of grid layouts.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Web;
using Galbenia.Web.Script.UI;

namespace Galbenia.Web.Script.UI
{
	/// <summary>
	/// Writes HTML elements: a begun element takes attributes until content is written into it.
	/// </summary>
	public class HtmlTextWriter
	{
		readonly TextWriter writer;
		readonly Stack<string> tags = new Stack<string>();
		readonly List<KeyValuePair<string, object>> nextAttributes = new List<KeyValuePair<string, object>>();
		bool inStartTag;

		public HtmlTextWriter(TextWriter writer)
		{
			this.writer = writer;
		}

		/// <summary>
		/// Begins an element; the attributes a control set aside for its element go on it.
		/// </summary>
		internal void WriteBeginTag(string tag)
		{
			CloseStartTag();
			writer.Write("<" + tag);
			tags.Push(tag);
			inStartTag = true;
			foreach(KeyValuePair<string, object> attribute in nextAttributes)
			{
				WriteAttribute(attribute.Key, attribute.Value);
			}
			nextAttributes.Clear();
		}

		internal void AddNextAttribute(string name, object value)
		{
			nextAttributes.Add(new KeyValuePair<string, object>(name, value));
		}

		public void WriteBeginDiv()
		{
			WriteBeginTag("div");
		}

		public void WriteBeginTable()
		{
			WriteBeginTag("table");
		}

		public void WriteBeginTr()
		{
			WriteBeginTag("tr");
		}

		public void WriteBeginTd()
		{
			WriteBeginTag("td");
		}

		public void WriteAttribute(string name, object value)
		{
			if(value != null)
			{
				writer.Write(" " + name + "=\"" + HttpUtility.HtmlAttributeEncode(Convert.ToString(value)) + "\"");
			}
		}

		public void WriteWidthAttribute(string width)
		{
			WriteAttribute("width", width);
		}

		/// <summary>
		/// A layout table: no spacing or padding between its cells.
		/// </summary>
		public void WriteTableAttribute(bool layout)
		{
			if(layout)
			{
				WriteAttribute("cellspacing", 0);
				WriteAttribute("cellpadding", 0);
			}
		}

		public void WriteAlignAttribute(string align)
		{
			WriteAttribute("align", align);
		}

		public void WriteStyleAttribute(string style)
		{
			WriteAttribute("style", style);
		}

		/// <summary>
		/// Writes HTML as it is.
		/// </summary>
		public void WriteText(string html)
		{
			CloseStartTag();
			writer.Write(html);
		}

		public void WriteEndTag()
		{
			string tag = tags.Pop();
			if(inStartTag && tag == "input")
			{
				writer.Write(" />");
				inStartTag = false;
				return;
			}
			CloseStartTag();
			writer.Write("</" + tag + ">");
		}

		void CloseStartTag()
		{
			if(inStartTag)
			{
				writer.Write(">");
				inStartTag = false;
			}
		}
	}

	public abstract class WebControl
	{
		public string ID { get; set; }

		public Galbenia.Web.Script.Page Page { get; set; }

		protected T CreateControl<T>() where T : WebControl, new()
		{
			T control = new T();
			control.Page = Page;
			return control;
		}

		public virtual void RenderTag(HtmlTextWriter writer)
		{
			InitScript();
			BeginRender(writer);
			Render(writer);
			EndRender(writer);
		}

		protected virtual void InitScript()
		{
		}

		/// <summary>
		/// Sets the control's id and script type aside for the first element it writes.
		/// </summary>
		protected virtual void BeginRender(HtmlTextWriter writer)
		{
			writer.AddNextAttribute("id", ID);
			writer.AddNextAttribute("data-control", GetScriptNamespace() + "." + GetScriptTypeName());
		}

		protected virtual void Render(HtmlTextWriter writer)
		{
		}

		protected virtual void EndRender(HtmlTextWriter writer)
		{
		}

		protected virtual string GetScriptNamespace()
		{
			return "Galbenia.Web.Script.UI";
		}

		protected virtual string GetScriptTypeName()
		{
			return GetType().Name;
		}
	}

	/// <summary>
	/// Controls in a row, each after its label.
	/// </summary>
	public class HPanel : WebControl
	{
		readonly List<KeyValuePair<string, WebControl>> items = new List<KeyValuePair<string, WebControl>>();

		public void AddItem(string label, WebControl control)
		{
			items.Add(new KeyValuePair<string, WebControl>(label, control));
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.WriteBeginTable();
			writer.WriteTableAttribute(true);
			writer.WriteBeginTr();
			foreach(KeyValuePair<string, WebControl> item in items)
			{
				Edit edit = item.Value as Edit;
				string label = item.Key ?? (edit != null ? edit.Label : null);
				if(label != null)
				{
					writer.WriteBeginTd();
					writer.WriteBeginTag("label");
					writer.WriteAttribute("id", item.Value.ID == null ? null : item.Value.ID + "_label");
					writer.WriteAttribute("for", item.Value.ID);
					writer.WriteText(HttpUtility.HtmlEncode(label));
					writer.WriteEndTag();
					writer.WriteEndTag();
				}
				writer.WriteBeginTd();
				item.Value.RenderTag(writer);
				writer.WriteEndTag();
			}
			writer.WriteEndTag();
			writer.WriteEndTag();
		}
	}

	public abstract class Edit : WebControl
	{
		public string DataField { get; set; }
		public string Label { get; set; }
		public int Width { get; set; }

		protected void WriteEditAttributes(HtmlTextWriter writer)
		{
			writer.WriteAttribute("name", DataField);
			if(Width > 0)
			{
				writer.WriteStyleAttribute("width:" + Width + "px");
			}
		}
	}

	public class DropDownEdit : Edit
	{
		/// <summary>
		/// value=text pairs separated by commas.
		/// </summary>
		public string ListItems { get; set; }

		protected override void Render(HtmlTextWriter writer)
		{
			writer.WriteBeginTag("select");
			WriteEditAttributes(writer);
			foreach(string listItem in (ListItems ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] pair = listItem.Split(new[] { '=' }, 2);
				writer.WriteBeginTag("option");
				writer.WriteAttribute("value", pair[0]);
				writer.WriteText(HttpUtility.HtmlEncode(pair[pair.Length - 1]));
				writer.WriteEndTag();
			}
			writer.WriteEndTag();
		}
	}

	public class DateEdit : Edit
	{
		protected override void Render(HtmlTextWriter writer)
		{
			writer.WriteBeginTag("input");
			writer.WriteAttribute("type", "date");
			WriteEditAttributes(writer);
			writer.WriteEndTag();
		}
	}

	/// <summary>
	/// A popup that picks a value for a SelectorEdit or SelectorColumn; its script type does the picking.
	/// </summary>
	public class Selector
	{
		public string ScriptNamespace { get; set; }
		public string ScriptTypeName { get; set; }
		public int SelectorWidth { get; set; }
		public int SelectorHeight { get; set; }
		public Galbenia.Web.Script.Page Page { get; set; }

		public virtual void InitScript()
		{
		}

		internal void Init(Galbenia.Web.Script.Page page)
		{
			Page = page;
			InitScript();
		}

		internal void WriteAttributes(HtmlTextWriter writer)
		{
			writer.WriteAttribute("data-selector", ScriptNamespace + "." + ScriptTypeName);
			writer.WriteAttribute("data-selector-size", SelectorWidth + "x" + SelectorHeight);
		}
	}

	public class SelectorEdit : Edit
	{
		public Selector Selector { get; set; }

		/// <summary>
		/// Focus moves to the next edit once a value is picked.
		/// </summary>
		public bool AutoFocusNext { get; set; }

		protected override void InitScript()
		{
			base.InitScript();
			Selector.Init(Page);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.WriteBeginTag("input");
			writer.WriteAttribute("type", "text");
			WriteEditAttributes(writer);
			Selector.WriteAttributes(writer);
			if(AutoFocusNext)
			{
				writer.WriteAttribute("data-auto-focus-next", "true");
			}
			writer.WriteEndTag();
		}
	}

	public class Button : WebControl
	{
		public string Text { get; set; }

		protected override void Render(HtmlTextWriter writer)
		{
			writer.WriteBeginTag("button");
			writer.WriteAttribute("type", "button");
			writer.WriteText(HttpUtility.HtmlEncode(Text));
			writer.WriteEndTag();
		}
	}

	/// <summary>
	/// Prints a report; with CreateReport it makes the report when BindControl is clicked.
	/// </summary>
	public class Report : WebControl
	{
		public string ReportName { get; set; }
		public bool CreateReport { get; set; }
		public WebControl BindControl { get; set; }

		protected override void Render(HtmlTextWriter writer)
		{
			writer.WriteBeginDiv();
			writer.WriteAttribute("data-report-name", ReportName);
			writer.WriteAttribute("data-create-report", CreateReport ? "true" : "false");
			writer.WriteAttribute("data-bind-control", BindControl == null ? null : BindControl.ID);
			writer.WriteStyleAttribute("display:none");
			writer.WriteEndTag();
		}
	}

	public class Grid : WebControl
	{
		readonly List<Column> columns = new List<Column>();

		public void AddColumn(Column column)
		{
			columns.Add(column);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.WriteBeginTable();
			writer.WriteBeginTr();
			foreach(Column column in columns)
			{
				writer.WriteBeginTag("th");
				column.RenderTag(writer);
				writer.WriteEndTag();
			}
			writer.WriteEndTag();
			writer.WriteEndTag();
		}
	}

	/// <summary>
	/// A grid column; it renders as its header.
	/// </summary>
	public class Column : WebControl
	{
		public string Caption { get; set; }

		protected override void Render(HtmlTextWriter writer)
		{
			writer.WriteBeginDiv();
			RenderHeaderContent(writer, Caption);
			writer.WriteEndTag();
		}

		protected virtual void RenderHeaderContent(HtmlTextWriter writer, string caption)
		{
			writer.WriteText(HttpUtility.HtmlEncode(caption));
		}
	}

	public class NumberColumn : Column
	{
	}

	public class SelectorColumn : Column
	{
		public Selector Selector { get; set; }

		protected override void InitScript()
		{
			base.InitScript();
			Selector.Init(Page);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.WriteBeginDiv();
			Selector.WriteAttributes(writer);
			RenderHeaderContent(writer, Caption);
			writer.WriteEndTag();
		}
	}

	public interface IGridConfigStore
	{
		string GetGridConfig(Type pageType, string gridId);
		void SetGridConfig(Type pageType, string gridId, string config);
		void RemoveGridConfig(Type pageType, object user, string gridId);
	}

	/// <summary>
	/// Where the layouts that users give their grids are kept.
	/// </summary>
	public static class GridConfig
	{
		internal static IGridConfigStore Store { get; private set; }

		public static void RegisterStoreProvider(IGridConfigStore store)
		{
			Store = store;
		}

		/// <summary>
		/// A store in memory, a layout a page, grid and user: the value of the session key.
		/// </summary>
		public static IGridConfigStore CreateDefaultStore(string sessionKey)
		{
			return new DefaultStore(sessionKey);
		}

		public static void RemoveGridConfig<TPage>(object user, string gridId)
		{
			Store.RemoveGridConfig(typeof(TPage), user, gridId);
		}

		class DefaultStore : IGridConfigStore
		{
			readonly string sessionKey;
			readonly ConcurrentDictionary<string, string> configs = new ConcurrentDictionary<string, string>();

			public DefaultStore(string sessionKey)
			{
				this.sessionKey = sessionKey;
			}

			string GetKey(Type pageType, object user, string gridId)
			{
				return pageType.FullName + "|" + user + "|" + gridId;
			}

			string GetKey(Type pageType, string gridId)
			{
				return GetKey(pageType, HttpContext.Current.Session[sessionKey], gridId);
			}

			public string GetGridConfig(Type pageType, string gridId)
			{
				string config;
				return configs.TryGetValue(GetKey(pageType, gridId), out config) ? config : null;
			}

			public void SetGridConfig(Type pageType, string gridId, string config)
			{
				configs[GetKey(pageType, gridId)] = config;
			}

			public void RemoveGridConfig(Type pageType, object user, string gridId)
			{
				string config;
				configs.TryRemove(GetKey(pageType, user, gridId), out config);
			}
		}
	}
}

namespace Galbenia.Web.Script.Actions
{
	public class OkButton : Button
	{
		public OkButton()
		{
			Text = "确定";
		}
	}

	public class CloseButton : Button
	{
		public CloseButton()
		{
			Text = "关闭";
		}
	}
}
