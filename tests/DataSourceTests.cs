/*
 * Loads grid, list and report pages and checks what their pagers send: item counts, page rows,
 * summaries, expanded column captions and merge data. Later pages, queries, orders, state and
 * reports are requested through __source or __report. Several tests change server data or settings
 * in a fixed order, such as adding a row, reading the last page and then deleting it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Newtonsoft.Json.Linq;
using NUnit.Framework;

namespace Galbenia.SiteTests
{
	/// <summary>
	/// Data sources: pagers with their paging, summaries, queries, orders, states and reports.
	/// </summary>
	[TestFixture]
	public class DataSourceTests : SiteFixture
	{
		static string[] Names(JToken list, string field)
		{
			// A missing field gives a null entry rather than an exception, because indexing a
			// JObject by an absent name answers null.
			return list.Select(item => (string)item[field]).ToArray();
		}

		[TestCase("Grid/PagerSum.gspx", "list.summary[?(@.DisplayColumn == 'qty2')].Value", 66)]
		[TestCase("Grid/TestBug2.gspx", "big.summary[0].Value", 2356902357012000L)]
		[TestCase("Grid/TestMultiSelect.gspx", "multiSelectDataSource.itemCount", 14)]
		[TestCase("TestLeak/TestGridLeak2.gspx", "list.summary[0].Value", 550)]
		[TestCase("TestSpeed/GridSpeed1.gspx?Count=25", "list.itemCount", 25)]
		public void PagerAnswersOnLoad(string path, string member, object expected)
		{
			// ToObject converts the token to the type of expected, so the boxed literal decides
			// the comparison: int for most cases, and long for the second, whose value is above
			// the int range. A filter path must match exactly one entry, since SelectToken throws
			// when a path answers several tokens; a path that matches nothing gives a
			// NullReferenceException here.
			Assert.AreEqual(expected, site.Get(path).SelectToken(member).ToObject(expected.GetType()));
		}

		[Test]
		public void MySqlPagerPagesSumsAndOrders()
		{
			const string path = "Grid/MySqlPager.gspx";
			JObject page = site.Get(path);
			// Both the pager names and their order in the context are fixed, and each of the four
			// must send three items on load.
			CollectionAssert.AreEqual(new[] { "mysql", "mysql2", "mysql3", "mysql4" }, page.Properties().Select(p => p.Name));
			Assert.That(page.PropertyValues().Select(pager => pager["items"].Count()), Is.All.EqualTo(3));
			// Single requires the requested page to hold exactly one row, and its id must be 3.
			Assert.AreEqual(3, (int)site.Get(path + "?__source=mysql&first=2&count=2")["items"].Single()["id"]);
			Assert.AreEqual(60m, (decimal)page.SelectToken("mysql4.summary[?(@.Name == 'qty')].Value"));
			// The order is escaped so that its space is sent as %20; sorted by qty descending, the
			// first row must have id 3.
			Assert.AreEqual(3, (int)site.Get(path + "?__source=mysql4&order=" + Uri.EscapeDataString("qty desc"))["items"][0]["id"]);
		}

		[Test]
		public void MySqlPagerChangeSummaryChangesKeptRows()
		{
			site.Get("Grid/MySqlPager.gspx");
			// ChangeSummary must run before mysql2 is read again; afterwards its first row is id
			// 5, and its summary equals the 10 that the call answered.
			Assert.AreEqual(10, (int)site.Call("Grid/MySqlPager.gspx", "__method=ChangeSummary", new { pagerId = "mysql2" }));
			JObject pager = site.Get("Grid/MySqlPager.gspx?__source=mysql2");
			Assert.AreEqual(5, (int)pager["items"][0]["id"]);
			Assert.AreEqual(10m, (decimal)pager["summary"][0]["Value"]);
		}

		[Test]
		public void ListViewListsThreeNamesTwice()
		{
			JObject page = site.Get("Content/ListView.gspx");
			CollectionAssert.AreEqual(new[] { "名称1", "名称2", "名称3" }, Names(page["list1"]["items"], "name"));
			CollectionAssert.AreEqual(new[] { "名称1", "名称2", "名称3" }, Names(page["list2"]["items"], "name"));
		}

		[Test]
		public void TestSlowPagerWaitsOnLaterPages()
		{
			Stopwatch watch = Stopwatch.StartNew();
			// The first load with Slow=1 must finish within five seconds, while the page at offset
			// 10 takes at least five, so only the later page is slow. Restart keeps the first
			// request's time out of the second measure.
			Assert.AreEqual(12, (int)site.Get("Grid/TestSlowPager.gspx?Slow=1")["list"]["itemCount"]);
			Assert.That(watch.ElapsedMilliseconds, Is.LessThan(5000));
			watch.Restart();
			Assert.AreEqual(11, (int)site.Get("Grid/TestSlowPager.gspx?__source=list&first=10")["items"][0]["id"]);
			Assert.That(watch.ElapsedMilliseconds, Is.GreaterThanOrEqualTo(5000));
		}

		[Test]
		public void HScrollSumsQtyAndAveragesPrice()
		{
			JToken list = site.Get("Grid/HScroll.gspx")["list1"];
			Assert.AreEqual(12, (int)list["itemCount"]);
			// itemCount is 12 but only ten names arrive, so only the first page is sent. Packing
			// name, value and kind into one array below reports all three in a single failure
			// message.
			CollectionAssert.AreEqual(Enumerable.Range(1, 10).Select(i => "商品" + i), Names(list["items"], "Name"));
			Assert.AreEqual(new object[] { "Qty", 780m, "Sum" }, new object[] { (string)list["summary"][0]["Name"], (decimal)list["summary"][0]["Value"], (string)list["summary"][0]["Kind"] });
			Assert.AreEqual(new object[] { "Price", 7.15m, "Average" }, new object[] { (string)list["summary"][1]["Name"], (decimal)list["summary"][1]["Value"], (string)list["summary"][1]["Kind"] });
		}

		[Test]
		public void ColumnExpandAddsACustomerColumnACustomer()
		{
			const string path = "Grid/ColumnExpand.gspx";
			CollectionAssert.AreEqual(new[] { "客户1", "客户2" }, site.Get(path)["list"]["columnExpand"]["Captions"].Values<string>());
			// Customers = 3 adds a third caption and a Customer3_Qty field; -1 is refused with the
			// validation text that Fail answers.
			JObject pager = site.Get(path + "?__source=list&query=" + Site.Query(new { Customers = 3 }));
			CollectionAssert.AreEqual(new[] { "客户1", "客户2", "客户3" }, pager["columnExpand"]["Captions"].Values<string>());
			Assert.AreEqual(3, (int)pager["items"][0]["Customer3_Qty"]);
			Assert.AreEqual("“Customers”要求大于等于“0”", site.Fail(path + "?__source=list&query=" + Site.Query(new { Customers = -1 })));
		}

		[Test]
		public void TwoRowColumnExpandHasTwoDataFieldsACaption()
		{
			JToken columnExpand = site.Get("Grid/ColumnExpand.gspx")["list2"]["columnExpand"];
			CollectionAssert.AreEqual(new[] { "客户1", "客户2" }, columnExpand["Captions"].Values<string>());
			// There are two data fields per caption, grouped by customer, so 2 captions give 4
			// fields.
			CollectionAssert.AreEqual(new[] { "Customer1_Qty", "Customer1_Money", "Customer2_Qty", "Customer2_Money" }, columnExpand["DataFields"].Values<string>());
		}

		[Test]
		public void PagerSumsBigValuesAndShowsEmptyTable()
		{
			JObject page = site.Get("Grid/Pager.gspx");
			Assert.AreEqual(33670033671600m, (decimal)page["big"]["summary"][0]["Value"]);
			Assert.AreEqual(0, (int)page["empty"]["itemCount"]);
		}

		[Test]
		public void TestCellMergeMergesGroupRows()
		{
			JToken list = site.Get("Grid/TestCellMerge.gspx")["list"];
			Assert.AreEqual(30, (int)list["itemCount"]);
			Assert.AreEqual(4, list["cellMerge"].Count());
			JToken items = list["items"];
			// The indexes of items with type 1 must equal, in order, the RowIndex of every merge
			// entry coloured #EAF7FF. For example, if rows 0 and 7 have type 1, those entries must
			// name 0 and then 7. Indexes count within the returned items, not within itemCount.
			CollectionAssert.AreEqual(Enumerable.Range(0, items.Count()).Where(i => (int)items[i]["type"] == 1),
				list["cellMerge"].Where(item => (string)item["TextBgColor"] == "#EAF7FF").Select(item => (int)item["RowIndex"]));
		}

		[Test]
		public void TestDynamicHeaderPagesCustomersAndReportsAll()
		{
			const string path = "Grid/TestDynamicHeader.gspx";
			CollectionAssert.AreEqual(new[] { "客户1", "客户2", "客户3", "客户4", "客户5" }, site.Get(path)["list"]["columnExpand"]["Captions"].Values<string>());
			// Customer columns are paged five at a time, so page index 1 holds only the sixth. The
			// report from __report=list carries all six and counts them in _customercount.
			CollectionAssert.AreEqual(new[] { "客户6" }, site.Get(path + "?__source=list&query=" + Site.Query(new { CustomerPageIndex = 1 }))["columnExpand"]["Captions"].Values<string>());
			JObject report = site.Get(path + "?__report=list");
			CollectionAssert.AreEqual(Enumerable.Range(1, 6).Select(i => "客户" + i), report["columnExpand"]["Captions"].Values<string>());
			Assert.AreEqual(10m, (decimal)report["items"][1]["客户6_数量"]);
			Assert.AreEqual(6, (int)report.SelectToken("summary[?(@.Name == '_customercount')].Value"));
		}

		[Test]
		public void TestLoadedItemsCodesHundredItems()
		{
			JToken list = site.Get("Grid/TestLoadedItems.gspx")["multiSelectDataSource"];
			Assert.AreEqual(100, (int)list["itemCount"]);
			// The format "000" pads codes to three digits, so 7 becomes "007" and the first ten
			// codes are 001 to 010.
			CollectionAssert.AreEqual(Enumerable.Range(1, 10).Select(i => i.ToString("000")), Names(list["items"], "code"));
		}

		[Test]
		public void TestMultiSelect2ListsElevenItemsAsAllData()
		{
			Assert.AreEqual(11, site.Get("Grid/TestMultiSelect2.gspx")["allData"].Count());
		}

		[Test]
		public void TestOnGetLoadedItemsSumsMoneyUnlessNoMoney()
		{
			Assert.AreEqual(600m, (decimal)site.Get("Grid/TestOnGetLoadedItems.gspx")["listDataSource"]["summary"][0]["Value"]);
			Assert.AreEqual(0m, (decimal)site.Get("Grid/TestOnGetLoadedItems.gspx?__source=listDataSource&query=" + Site.Query(new { noMoney = 1 }))["summary"][0]["Value"]);
		}

		[Test]
		public void TestPagerAddsAndDeletesRows()
		{
			const string path = "Grid/TestPager.gspx";
			Assert.AreEqual(101, (int)site.Get(path)["pagerDataSource"]["itemCount"]);
			JToken row = site.Call(path, "__method=AddNewRow");
			// After one row is added there are 102 rows, so offset 101 holds only the new row and
			// Single must find it; ids are read as long.
			JObject last = site.Get(path + "?__source=pagerDataSource&first=101");
			Assert.AreEqual(102, (int)last["itemCount"]);
			Assert.AreEqual((long)row["id"], (long)last["items"].Single()["id"]);
			Assert.AreEqual((long)row["id"], (long)site.Call(path, "__method=DeleteRow", new { data = new { id = (long)row["id"] } })["id"]);
			Assert.AreEqual(101, (int)site.Get(path + "?__source=pagerDataSource")["itemCount"]);
			// Deleting the same id a second time must fail with this text, which shows that the
			// first delete removed the row.
			Assert.AreEqual("找不到记录！", site.Fail(path + "?__method=DeleteRow", Site.Json(new { data = new { id = (long)row["id"] } })));
		}

		[Test]
		public void TestPagerSavaQueryParamsReadsAAndB()
		{
			site.Get("Grid/TestPagerSavaQueryParams.gspx");
			JToken row = site.Get("Grid/TestPagerSavaQueryParams.gspx?__source=list&query=" + Site.Query(new { A = 1, B = 2 }))["items"].Single();
			Assert.AreEqual(new[] { 1, 2 }, new[] { (int)row["A"], (int)row["B"] });
		}

		[Test]
		public void TestTripleHeaderSumsThreeQtyColumns()
		{
			CollectionAssert.AreEqual(new[] { 78m, 156m, 234m }, site.Get("Grid/TestTripleHeader.gspx")["list"]["summary"].Select(item => (decimal)item["Value"]));
		}

		[TestCase("Grid/TestDialog.gspx")]
		[TestCase("Grid/TestXiWaAPI.gspx")]
		public void CustomersAreFilteredByContactOrCompany(string path)
		{
			Assert.AreEqual(174.07m, (decimal)site.Get(path)["list"]["summary"][0]["Value"]);
			JObject pager = site.Get(path + "?__source=list&query=" + Site.Query(new { ContactName = "Ana", CompanyName = "Paris" }));
			CollectionAssert.AreEqual(new[] { "Ana Trujillo", "Marie Bertrand" }, Names(pager["items"], "contactname"));
			Assert.AreEqual(45.51m, (decimal)pager["summary"][0]["Value"]);
		}

		[Test]
		public void TestXiWaAPIStateAddsAndDropsTime()
		{
			site.Get("Grid/TestXiWaAPI.gspx");
			JToken items = site.Get("Grid/TestXiWaAPI.gspx?__source=list&state=" + Site.Query(new { time = 0 }))["items"];
			// Is.All.Null passes only when no item has a time member at all, because a JSON null
			// would be a JValue, not a C# null. Setting 0 again after 5 must remove the member
			// again.
			Assert.That(items.Select(item => item["time"]), Is.All.Null);
			items = site.Get("Grid/TestXiWaAPI.gspx?__source=list&state=" + Site.Query(new { time = 5 }))["items"];
			Assert.That(items.Select(item => (int)item["time"]), Is.All.EqualTo(5));
			items = site.Get("Grid/TestXiWaAPI.gspx?__source=list&state=" + Site.Query(new { time = 0 }))["items"];
			Assert.That(items.Select(item => item["time"]), Is.All.Null);
		}

		[Test]
		public void TestDialogKeepsGridLayoutUntilCleared()
		{
			const string layout = "{\"columns\":[{\"name\":\"city\",\"width\":80}]}";
			site.Get("Grid/TestDialog.gspx");
			// Posting the layout stores it, and the next read must answer exactly the same text.
			// After ClearGridConfig, the read answers the JSON literal null.
			site.GetText("Grid/TestDialog.gspx?__gridConfig=grid", Site.Json(layout));
			Assert.AreEqual(layout, site.GetText("Grid/TestDialog.gspx?__gridConfig=grid"));
			site.Call("Grid/TestDialog.gspx", "__method=ClearGridConfig");
			Assert.AreEqual("null", site.GetText("Grid/TestDialog.gspx?__gridConfig=grid"));
		}

		[Test]
		public void GridSpeed6ExpandsCountCustomers()
		{
			CollectionAssert.AreEqual(new[] { "客户1", "客户2", "客户3" }, site.Get("TestSpeed/GridSpeed6.gspx?Count=3")["list2"]["columnExpand"]["Captions"].Values<string>());
		}

		[Test]
		public void ReportListsAndReportOfList3()
		{
			JObject page = site.Get("Reports/Report.gspx");
			// For list2 the count is of its own elements, while the other lists give itemCount;
			// list1 sends all eight of its rows.
			Assert.AreEqual(new[] { 8, 8, 5, 10 }, new[] { (int)page["list1"]["itemCount"], page["list1"]["items"].Count(), page["list2"].Count(), (int)page["list3"]["itemCount"] });
			Assert.AreEqual("####", (string)page.SelectToken("list3.summary[?(@.Name == 'Qty')].Format"));
			// count=2 does not shorten the report, which still holds ten rows along with its
			// master fields and report parameters.
			JObject report = site.Get("Reports/Report.gspx?__report=list3&count=2");
			Assert.AreEqual(10, report["items"].Count());
			Assert.AreEqual("示例科技", (string)report["masterFields"]["公司名称"]);
			Assert.AreEqual("000-00000000", (string)report["masterFields"]["公司电话"]);
			Assert.AreEqual(true, (bool)report["reportParams"]["QuickPrint"]);
		}
	}
}
