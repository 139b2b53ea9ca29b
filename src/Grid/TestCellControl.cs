/*
 * Gives grid cell control tests a two-row product list; AddRecord copies price into price2, so
 * both columns start equal.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid
{
	public class TestCellControl : Page
	{
		public override void Initialize()
		{
			base.Initialize();

			#region 创建测试数据 var data = ...
			IHashObjectList data = new HashObjectList();
			// money is passed in directly and matches qty times price: 1×3.0 and 2×3.5.
			AddRecord(data, "百事可乐", 1, 3.0m, 3.0m);
			AddRecord(data, "王老吉", 2, 3.5m, 7.0m);
			#endregion

			Context["list"] = data;
		}

		private void AddRecord(IHashObjectList list, string name, decimal qty, decimal price, decimal money)
		{
			IHashObject row = new HashObject();
			row["name"] = name;
			row["qty"] = qty;
			row["price"] = price;
			row["price2"] = price;
			row["money"] = money;
			list.Add(row);
		}
	}
}
