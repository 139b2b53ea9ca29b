/*
 * Page that puts two pager data sources for column-expansion grid tests in the context. The
 * single-row source reports 12 fixed items, each with a name, a remark and one quantity per
 * customer. The number of customers comes from the Customers query parameter. ExpandColumn
 * describes those per-customer columns with matching captions, data fields and report fields.
 * AddSummaryItems returns totals that agree with the generated quantities.
 */
using System;
using System.Collections.Generic;
using Galbenia.Web.Script;
using Galbenia.Web.Validation.Validators;

namespace Galbenia.UITests.Grid
{
	/// <summary>
	/// 列扩展
	/// </summary>
	public class ColumnExpand : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			Context["list"] = new SingleRowColumnExpandQueryPager();
			Context["list2"] = new TwoRowColumnExpandQueryPager();
		}
	}

	[Serializable]
	public class ColumnExpandQueryParams
	{
		/// <summary>
		/// The MinValue(0) validator rejects negative customer counts.
		/// </summary>
		[MinValue(0)]
		public int Customers = 2;
		public int Customers2 = 2;
	}

	[Serializable]
	internal class SingleRowColumnExpandQueryPager : PagerDataSource<ColumnExpandQueryParams>, IPagerDataColumnExpand
	{
		public override int GetItemCount()
		{
			return 12;
		}

		public override object GetItemList(int first, int count)
		{
			int itemCount = GetItemCount();
			// Clamps the count to the items that remain. For example, first 10 with count 5 gives
			// 2 items, at indexes 10 and 11.
			count = Math.Min(count, itemCount - first);
			object[] list = new object[count];
			for(int i = 0; i < count; i++)
			{
				int index = first + i;
				string no = (index + 1).ToString();
				Dictionary<string, object> item = new Dictionary<string, object>();
				item["Name"] = "商品" + no;
				for(int j = 1; j <= queryParams.Customers; j++)
				{
					string customerNo = j.ToString();
					// Customer j's quantity on item n (1-based) is j * n. For example, customer 2
					// on item 3 gets 6.
					item["Customer" + customerNo + "_Qty"] = j * (index + 1);
				}
				item["Remark"] = "第 " + no + " 个";
				list[i] = item;
			}
			return list;
		}

		public override void AddSummaryItems(SummaryItemCollection items)
		{
			int itemCount = GetItemCount();
			// The sum of 1..12 is 78, so customer i's total is i * 78. This equals the sum of i *
			// n over all 12 items.
			int total = itemCount * (itemCount + 1) / 2;
			for(int i = 1; i <= queryParams.Customers; i++)
			{
				string customerNo = i.ToString();
				items.Add("Customer" + customerNo + "_Qty", i * total);
			}
		}

		public void ExpandColumn(ColumnExpandInfo info)
		{
			// Data field names built here must match the "Customer{n}_Qty" keys written by
			// GetItemList.
			info.Name = "Customer";
			for(int i = 1; i <= queryParams.Customers; i++)
			{
				string customerNo = i.ToString();
				info.Captions.Add("客户" + customerNo);
				info.DataFields.Add("Customer" + customerNo + "_Qty");
				info.ReportFields.Add("客户" + customerNo + "数量");
			}
		}
	}
}
