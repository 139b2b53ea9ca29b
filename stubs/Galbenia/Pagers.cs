// Stand-in for the Galbenia page framework: pager data sources, their summaries, column
// expansion and cell merges.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Galbenia.Web.Ajax;
using Galbenia.Web.Script.Content;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Galbenia.Web.Script
{
	/// <summary>
	/// Pages of items for a grid, with the grid's summary.
	/// </summary>
	[Serializable]
	public abstract class PagerDataSource
	{
		string order;

		protected IHashObject queryParams = new HashObject();

		public bool IsReporting { get; internal set; }

		public abstract int GetItemCount();

		public abstract object GetItemList(int first, int count);

		public virtual void AddSummaryItems(SummaryItemCollection items)
		{
		}

		/// <summary>
		/// " order by " the order the client asked for, or the default clause when it asked for none.
		/// </summary>
		protected string GetOrderClause(string defaultClause = "")
		{
			return order == null ? defaultClause : " order by " + order;
		}

		internal void SetOrder(string value)
		{
			if(!Regex.IsMatch(value, @"^\w+( desc)?$", RegexOptions.IgnoreCase))
			{
				throw new MessageException("排序只能是字段名，可加 desc");
			}
			order = value;
			Refresh();
		}

		internal virtual void SetQuery(IHashObject query)
		{
			queryParams = query;
			Refresh();
		}

		/// <summary>
		/// Drops what was queried, so the next request queries again.
		/// </summary>
		internal virtual void Refresh()
		{
		}

		internal virtual object Sum(string name)
		{
			throw new NotSupportedException("Only a DbPagerDataSource sums its own rows: give the value of " + name + ".");
		}

		internal IHashObject GetData(int first, int count)
		{
			IHashObject data = new HashObject();
			data["itemCount"] = GetItemCount();
			data["items"] = GetItemList(first, count);
			SummaryItemCollection summary = new SummaryItemCollection(Sum);
			AddSummaryItems(summary);
			data["summary"] = summary;
			IPagerDataColumnExpand columnExpand = this as IPagerDataColumnExpand;
			if(columnExpand != null)
			{
				ColumnExpandInfo info = new ColumnExpandInfo();
				columnExpand.ExpandColumn(info);
				data["columnExpand"] = info;
			}
			IPagerDataCellMerge cellMerge = this as IPagerDataCellMerge;
			if(cellMerge != null)
			{
				CellMergeItemCollection items = new CellMergeItemCollection();
				cellMerge.AddCellMergeItems(items);
				data["cellMerge"] = items;
			}
			return data;
		}
	}

	[Serializable]
	public abstract class PagerDataSource<T> : PagerDataSource where T : new()
	{
		protected new T queryParams = new T();

		internal override void SetQuery(IHashObject query)
		{
			queryParams = JsonValues.PopulateChecked(new T(), query);
			Refresh();
		}
	}

	/// <summary>
	/// Pages of the table that DoQuery returns once, kept as QueryData until the query changes.
	/// </summary>
	[Serializable]
	public abstract class DbPagerDataSource : PagerDataSource
	{
		readonly string connectionString;
		DataTable queryData;

		protected DbPagerDataSource(string connectionString)
		{
			this.connectionString = connectionString;
		}

		protected abstract DataTable DoQuery(DbHelper dbHelper);

		public DataTable QueryData
		{
			get
			{
				if(queryData == null)
				{
					using(DbHelper dbHelper = new DbHelper(connectionString))
					{
						queryData = DoQuery(dbHelper);
					}
				}
				return queryData;
			}
		}

		internal override void Refresh()
		{
			queryData = null;
		}

		public override int GetItemCount()
		{
			return QueryData.Rows.Count;
		}

		public override object GetItemList(int first, int count)
		{
			return DbHelper.ToList(QueryData, first, count);
		}

		internal override object Sum(string name)
		{
			decimal sum = 0;
			foreach(DataRow row in QueryData.Rows)
			{
				if(row[name] != DBNull.Value)
				{
					sum += Convert.ToDecimal(row[name]);
				}
			}
			return sum;
		}
	}

	[Serializable]
	public abstract class DbPagerDataSource<T> : DbPagerDataSource where T : new()
	{
		protected new T queryParams = new T();

		protected DbPagerDataSource(string connectionString)
			: base(connectionString)
		{
		}

		internal override void SetQuery(IHashObject query)
		{
			queryParams = JsonValues.PopulateChecked(new T(), query);
			Refresh();
		}
	}

	/// <summary>
	/// A pager that counts and sums once in DoSum and queries the database a page at a time.
	/// </summary>
	[Serializable]
	public abstract class SummedPagerDataSource : PagerDataSource
	{
		protected readonly string connectionString;
		int? itemCount;
		IHashObject sumData;

		protected SummedPagerDataSource(string connectionString)
		{
			this.connectionString = connectionString;
		}

		protected abstract IHashObject DoSum(DbHelper dbHelper, out int itemCount);

		protected IHashObject GetSumData()
		{
			GetItemCount();
			return sumData;
		}

		public override int GetItemCount()
		{
			if(itemCount == null)
			{
				using(DbHelper dbHelper = new DbHelper(connectionString))
				{
					int count;
					sumData = DoSum(dbHelper, out count);
					itemCount = count;
				}
			}
			return itemCount.Value;
		}

		internal override void Refresh()
		{
			itemCount = null;
			sumData = null;
		}
	}

	public class SqlPagerParams
	{
		public string SelectClause { get; set; }
		public string OrderClause { get; set; }
		/// <summary>
		/// The index of the first row of the page asked for.
		/// </summary>
		public int RowStart { get; set; }
	}

	public interface ISqlPagerDataAfterLoad
	{
		void AfterLoad(DbHelper dbHelper, SqlPagerParams pagerParams, DataTable table);
	}

	/// <summary>
	/// Pages of the select that DoPrepare gives, one MariaDB "limit" query a page.
	/// </summary>
	[Serializable]
	public abstract class SqlPagerDataSource : SummedPagerDataSource
	{
		protected SqlPagerDataSource(string connectionString)
			: base(connectionString)
		{
		}

		protected abstract void DoPrepare(DbHelper dbHelper, SqlPagerParams pagerParams);

		/// <summary>
		/// Counts the rows of DoPrepare's select unless overridden.
		/// </summary>
		protected virtual void DoPrepareCount(DbHelper dbHelper, SqlPagerParams pagerParams)
		{
			DoPrepare(dbHelper, pagerParams);
			pagerParams.SelectClause = "select count(*) from (" + pagerParams.SelectClause + ") t";
		}

		protected override IHashObject DoSum(DbHelper dbHelper, out int itemCount)
		{
			SqlPagerParams pagerParams = new SqlPagerParams();
			DoPrepareCount(dbHelper, pagerParams);
			itemCount = dbHelper.ExecuteIntSQL(pagerParams.SelectClause);
			return null;
		}

		public override object GetItemList(int first, int count)
		{
			using(DbHelper dbHelper = new DbHelper(connectionString))
			{
				SqlPagerParams pagerParams = new SqlPagerParams();
				pagerParams.RowStart = first;
				DoPrepare(dbHelper, pagerParams);
				DataTable table = dbHelper.ExecuteSQL(pagerParams.SelectClause + " " + pagerParams.OrderClause + " limit " + first + "," + count);
				ISqlPagerDataAfterLoad afterLoad = this as ISqlPagerDataAfterLoad;
				if(afterLoad != null)
				{
					afterLoad.AfterLoad(dbHelper, pagerParams, table);
				}
				return DbHelper.ToList(table, 0, table.Rows.Count);
			}
		}
	}

	/// <summary>
	/// Pages that a stored procedure returns a page at a time: DoQuery gets the page asked for.
	/// </summary>
	[Serializable]
	public abstract class SpPagerDataSource : SummedPagerDataSource
	{
		protected SpPagerDataSource(string connectionString)
			: base(connectionString)
		{
		}

		protected abstract DataTable DoQuery(DbHelper dbHelper, int first, int count);

		public override object GetItemList(int first, int count)
		{
			using(DbHelper dbHelper = new DbHelper(connectionString))
			{
				DataTable table = DoQuery(dbHelper, first, count);
				return DbHelper.ToList(table, 0, table.Rows.Count);
			}
		}
	}

	public class SummaryItem
	{
		public string Name { get; set; }
		public object Value { get; set; }
		public string Format { get; set; }
		[JsonConverter(typeof(StringEnumConverter))]
		public SummaryKind Kind { get; set; }
		/// <summary>
		/// The column that shows the value, when it is not the column of the same name.
		/// </summary>
		public string DisplayColumn { get; set; }
	}

	public class SummaryItemCollection : List<SummaryItem>
	{
		readonly Func<string, object> sum;

		internal SummaryItemCollection(Func<string, object> sum)
		{
			this.sum = sum;
		}

		/// <summary>
		/// The sum of the column over all rows.
		/// </summary>
		public SummaryItem Add(string name)
		{
			return Add(name, sum(name), SummaryKind.Sum);
		}

		public SummaryItem Add(string name, string format)
		{
			SummaryItem item = Add(name);
			item.Format = format;
			return item;
		}

		public SummaryItem Add(string name, object value)
		{
			return Add(name, value, SummaryKind.Sum);
		}

		public SummaryItem Add(string name, object value, SummaryKind kind)
		{
			SummaryItem item = new SummaryItem { Name = name, Value = value, Kind = kind };
			Add(item);
			return item;
		}
	}

	/// <summary>
	/// A column that expands into one column a caption, e.g. one a customer.
	/// </summary>
	public class ColumnExpandInfo
	{
		public string Name { get; set; }
		public List<string> Captions { get; } = new List<string>();
		public List<string> DataFields { get; } = new List<string>();
		public List<string> ReportFields { get; } = new List<string>();
	}

	public interface IPagerDataColumnExpand
	{
		void ExpandColumn(ColumnExpandInfo info);
	}

	public enum HAlign
	{
		Left
	}

	/// <summary>
	/// Cells StartField to EndField of a row of the page, shown as one with the text of TextField.
	/// </summary>
	public class CellMergeItem
	{
		public int RowIndex { get; set; }
		public string StartField { get; set; }
		public string EndField { get; set; }
		public string TextField { get; set; }
		public string TextBgColor { get; set; }
		[JsonConverter(typeof(StringEnumConverter))]
		public HAlign? TextAlign { get; set; }
	}

	public class CellMergeItemCollection : List<CellMergeItem>
	{
		public CellMergeItem Add(int rowIndex, string startField, string endField, string textField)
		{
			CellMergeItem item = new CellMergeItem { RowIndex = rowIndex, StartField = startField, EndField = endField, TextField = textField };
			Add(item);
			return item;
		}
	}

	public interface IPagerDataCellMerge
	{
		void AddCellMergeItems(CellMergeItemCollection items);
	}

	/// <summary>
	/// A pager that takes state from the client besides its query.
	/// </summary>
	public interface IPagerDataState
	{
		void SetState(object state);
	}
}

namespace Galbenia.Web.Script.Content
{
	public enum SummaryKind
	{
		Sum,
		Average
	}

	public class FormatTextEventArgs : EventArgs
	{
		public string Text { get; set; }
	}
}
