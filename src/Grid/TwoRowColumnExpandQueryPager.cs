/*
 * Data source that generates twelve fixed rows in memory, each a dictionary holding Name, a
 * quantity and a money value per customer, and Remark. The customer count comes from
 * queryParams.Customers2, which the second constructor sets. The same loop over that count drives
 * the row contents, the summary items and the expanded column description, so field names stay in
 * step across all three.
 */
using System;
using System.Collections.Generic;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid
{
    /// <summary>
    /// 动态表头，两行，ColumnInfo不能混用
    /// </summary>
    [Serializable]
    public class TwoRowColumnExpandQueryPager : PagerDataSource<ColumnExpandQueryParams>, IPagerDataColumnExpand
    {
        /// <summary>
        /// Parameterless constructor leaves Customers2 at its default of 2 customer column pairs.
        /// </summary>
        public TwoRowColumnExpandQueryPager()
        {
        }

        public TwoRowColumnExpandQueryPager(int customers2)
        {
            queryParams.Customers2 = customers2;
        }

        public override int GetItemCount()
        {
            return 12;
        }

        public override object GetItemList(int first, int count)
        {
            int total = GetItemCount();
            // Clips the last page: first 10 with count 5 gives count 2, rows 11 and 12; first 12
            // gives an empty array.
            count = Math.Min(count, total - first);
            object[] vals = new object[count];
            for (int i = 0; i < count; i++)
            {
                int index = first + i;
                string rowIndexStr = (index + 1).ToString();
                Dictionary<string, object> rowData = new Dictionary<string, object>();
                rowData["Name"] = "商品" + rowIndexStr;
                int colIndex = 1;
                string colIndexStr;
                while (colIndex <= queryParams.Customers2)
                {
                    colIndexStr = colIndex.ToString();
                    // For 0-based row r and customer c, quantity is c*(r+1) and money is 1.1 times
                    // that; row index 2 of customer 2 gives 6 and 6.6.
                    rowData["Customer" + colIndexStr + "_Qty"] = colIndex * (index + 1);
                    rowData["Customer" + colIndexStr + "_Money"] = (colIndex * (index + 1)) * 1.1M;
                    colIndex++;
                }
                rowData["Remark"] = "第 " + rowIndexStr + " 个";
                vals[i] = rowData;
            }
            return vals;
        }

        public override void AddSummaryItems(SummaryItemCollection items)
        {
            int total = GetItemCount();
            // Totals are computed, not read from rows: 1+2+...+12 = 78, so customer c totals c*78
            // in quantity and c*78*1.1 in money. These equal the column sums GetItemList would
            // produce over all twelve rows.
            int sum = total * (total + 1) / 2;
            int colIndex = 1;
            string colIndexStr;
            while (colIndex <= queryParams.Customers2)
            {
                colIndexStr = colIndex.ToString();
                items.Add("Customer" + colIndexStr + "_Qty", colIndex * sum);
                items.Add("Customer" + colIndexStr + "_Money", (colIndex * sum) * 1.1M);
                colIndex++;
            }
        }

        public void ExpandColumn(ColumnExpandInfo info)
        {
            info.Name = "Customer";
            int colIndex = 1;
            string colIndexStr;
            while (colIndex <= queryParams.Customers2)
            {
                colIndexStr = colIndex.ToString();
                // Each customer adds one caption, one report field and two data fields, quantity
                // before money.
                info.Captions.Add("客户" + colIndexStr);
                info.ReportFields.Add("单位" + colIndexStr);
                info.DataFields.Add("Customer" + colIndexStr + "_Qty");
                info.DataFields.Add("Customer" + colIndexStr + "_Money");
                colIndex++;
            }
        }
    }
}
