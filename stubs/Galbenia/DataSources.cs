// Stand-in for the Galbenia page framework: charts, the scheduler, trees and menus.
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace Galbenia.Web.Script
{
	[Serializable]
	public class ChartDataSource
	{
		readonly bool refreshOnQuery;
		readonly List<ChartItem> items = new List<ChartItem>();

		protected IHashObject queryParams = new HashObject();

		public ChartDataSource()
			: this(false)
		{
		}

		/// <summary>
		/// With refreshOnQuery, a new query from the client calls DoRefresh.
		/// </summary>
		public ChartDataSource(bool refreshOnQuery)
		{
			this.refreshOnQuery = refreshOnQuery;
		}

		protected virtual void DoRefresh()
		{
		}

		protected void ClearItems()
		{
			items.Clear();
		}

		public ChartItem AddItem(string title = null)
		{
			ChartItem item = new ChartItem(title);
			items.Add(item);
			return item;
		}

		internal void SetQuery(IHashObject query)
		{
			queryParams = query;
			if(refreshOnQuery)
			{
				DoRefresh();
			}
		}

		internal IHashObject GetData()
		{
			IHashObject data = new HashObject();
			data["items"] = items;
			ChartParams chartParams = new ChartParams();
			IChartParamsInit init = this as IChartParamsInit;
			if(init != null)
			{
				init.SetChartParams(chartParams);
			}
			data["chartParams"] = chartParams;
			return data;
		}
	}

	/// <summary>
	/// One curve of a chart.
	/// </summary>
	[Serializable]
	public class ChartItem
	{
		internal ChartItem(string title)
		{
			Title = title;
		}

		public string Title { get; private set; }

		public HashObjectList Coordinates { get; } = new HashObjectList();

		public void AddCoordinate(string x, double y, string tooltip = null)
		{
			HashObject coordinate = new HashObject();
			coordinate["x"] = x;
			coordinate["y"] = y;
			coordinate["tooltip"] = tooltip;
			Coordinates.Add(coordinate);
		}

		public void AddCoordinate(string x, decimal y, string tooltip = null)
		{
			AddCoordinate(x, (double)y, tooltip);
		}
	}

	public class ChartParams
	{
		public string AxisXTitle { get; set; }
		public string AxisYTitle { get; set; }
	}

	public interface IChartParamsInit
	{
		void SetChartParams(ChartParams chartParams);
	}

	/// <summary>
	/// The schedules of a scheduler; the client calls these methods through the data source.
	/// </summary>
	public interface ISchedulerDatasource
	{
		object GetScheduleList(DateTime beginDateTime, DateTime endDateTime);
		bool AddSchedule(IDictionary<string, object> schedule);
		bool UpdateSchedule(IDictionary<string, object> schedule);
		bool DeleteSchedule(IDictionary<string, object> schedule);
	}

	/// <summary>
	/// A tree node; the root made with no text holds the top nodes.
	/// </summary>
	public class TreeNodeData
	{
		public TreeNodeData()
		{
		}

		TreeNodeData(string text, object value)
		{
			Text = text;
			Value = value;
		}

		public string Text { get; private set; }

		public object Value { get; private set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public List<TreeNodeData> Children { get; private set; }

		public TreeNodeData AddChild(string text, object value = null)
		{
			TreeNodeData child = new TreeNodeData(text, value);
			if(Children == null)
			{
				Children = new List<TreeNodeData>();
			}
			Children.Add(child);
			return child;
		}
	}

	/// <summary>
	/// A tree over table rows whose parent field holds the value field of their parent row.
	/// </summary>
	public class DbTreeDataSource
	{
		readonly DataTable table;
		readonly string textField;
		readonly string valueField;
		readonly string parentField;
		readonly object rootValue;

		public DbTreeDataSource(DataTable table, string textField, string valueField, string parentField, object rootValue)
		{
			this.table = table;
			this.textField = textField;
			this.valueField = valueField;
			this.parentField = parentField;
			this.rootValue = rootValue;
		}

		internal TreeNodeData GetRoot()
		{
			TreeNodeData root = new TreeNodeData();
			AddChildren(root, rootValue);
			return root;
		}

		void AddChildren(TreeNodeData node, object parentValue)
		{
			foreach(DataRow row in table.Rows)
			{
				if(Equals(row[parentField], parentValue))
				{
					AddChildren(node.AddChild((string)row[textField], row[valueField]), row[valueField]);
				}
			}
		}
	}

	public class MenuNode
	{
		public MenuNode(string text)
		{
			Text = text;
		}

		public MenuNode(string text, object value, string onClick)
			: this(text, null, value, onClick)
		{
		}

		public MenuNode(string text, string image, object value, string onClick)
		{
			Text = text;
			Image = image;
			Value = value;
			OnClick = onClick;
		}

		public string Text { get; private set; }
		public string Image { get; private set; }
		public object Value { get; private set; }
		public string OnClick { get; private set; }
		public List<MenuNode> Children { get; } = new List<MenuNode>();

		public void AddChild(MenuNode node)
		{
			Children.Add(node);
		}
	}

	/// <summary>
	/// The invisible root of a menu bar: its children are the menus.
	/// </summary>
	public class RootMenuNode : MenuNode
	{
		public RootMenuNode()
			: base(null)
		{
		}
	}
}

namespace Galbenia.Web.Script.UI
{
	public static class TreeView
	{
		/// <summary>
		/// The top nodes of a TreeNodeData or DbTreeDataSource, as the client's tree takes them.
		/// </summary>
		public static object GetNodeScriptData(object dataSource)
		{
			DbTreeDataSource dbTree = dataSource as DbTreeDataSource;
			TreeNodeData root = dbTree != null ? dbTree.GetRoot() : (TreeNodeData)dataSource;
			return root.Children;
		}
	}
}
