/*
 * Page that publishes two pagers in Context: an in-memory source of twelve generated goods rows
 * under list1, and a SingleRowColumnExpandQueryPager under list2. The in-memory source builds its
 * rows with GetObjectList and gives a total quantity and an average price as summaries.
 */
using System;
using Galbenia.Web.Script;
using Galbenia.Web.Script.Content;

namespace Galbenia.UITests.Grid
{
    public class HScroll : Page
    {
        public override void Initialize()
        {
            base.Initialize();
            Context["list1"] = new ListPagerDataSource();
            Context["list2"] = new SingleRowColumnExpandQueryPager();
        }
        [Serializable]
        class ListPagerDataSource : PagerDataSource
        {
            public override int GetItemCount()
            {
                return 12;
            }
            public override object GetItemList(int first, int count)
            {
                int allCount = GetItemCount();
                // Cuts the last page short: with first 10 and count 10 the result is min(10, 12 -
                // 10) = 2 rows.
                count = Math.Min(count, allCount - first);
                return GetObjectList(first, count);
            }
            public override void AddSummaryItems(SummaryItemCollection items)
            {
                int allCount = GetItemCount();
                decimal qty = 0;
                decimal price = 0;
                for(int i = 0; i < allCount; i++)
                {
                    // Uses the same formulas as the rows for v = 1 to 12. Quantities sum to 10 ×
                    // 78 = 780 and prices to 1.1 × 78 = 85.8, so the average is 85.8 / 12 = 7.15.
                    qty += (i + 1) * 10;
                    price += (i + 1) * 1.1m;
                }
                items.Add("Qty", qty);
                items.Add("Price", price / allCount, SummaryKind.Average);
            }
        }
        private class Goods
        {
            public string Name;
            public string Code;
            public decimal Qty;
            public decimal Price;
            public string Remark;
            public bool Checked;
        }
        private static object[] GetObjectList(int first, int count)
        {
            object[] result = new object[count];
            for(int i = 0; i < count; i++)
            {
                int v = first + i + 1;
                string s = v.ToString();
                Goods g = new Goods();
                g.Name = "商品" + s;
                g.Code = v.ToString("00");
                g.Qty = v * 10;
                g.Price = v * 1.1m;
                g.Remark = " 第 " + s + " 个";
                // Checked alternates by position within the requested page, so the first row of
                // every page is checked.
                g.Checked = i % 2 == 0;
                result[i] = g;
            }
            return result;
        }
    }
}
