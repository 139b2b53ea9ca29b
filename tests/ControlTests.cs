/*
 * Asserts on the JSON context, data-source answers or raw HTML that pages send back through the
 * inherited site client. Chart and scheduler tests load a page before querying or calling its data
 * source, and Tree flattens a node list into one string so that each tree is compared in one
 * assertion.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using NUnit.Framework;

namespace Galbenia.SiteTests
{
	/// <summary>
	/// Charts, the scheduler, trees, menus and the HTML of tags.
	/// </summary>
	[TestFixture]
	public class ControlTests : SiteFixture
	{
		const string Scheduler = "Scheduler/TestScheduler.gspx";
		/// <summary>
		/// Calls append "&amp;…" to this, since it already holds the "?".
		/// </summary>
		const string Schedules = Scheduler + "?__source=SchedulerDataSource";

		/// <summary>
		/// Node texts, children in brackets: 节点1(节点11) 节点2(节点21).
		/// </summary>
		static string Tree(JToken nodes)
		{
			// Brackets appear only when Children exists and holds at least one node, so a leaf
			// without Children, or with an empty array, prints its Text alone; siblings are joined
			// by one space at every level.
			return string.Join(" ", nodes.Select(n => (string)n["Text"] + (n["Children"] != null && n["Children"].Any() ? "(" + Tree(n["Children"]) + ")" : "")));
		}

		[Test]
		public void ChartLoadsOneCurveOfTenCustomers()
		{
			JArray items = (JArray)site.Get("Chart/TestChart.gspx")["ChartDataSource"]["items"];
			Assert.AreEqual(1, items.Count);
			CollectionAssert.AreEqual(Enumerable.Range(1, 10).Select(i => "客户" + i), items[0]["Coordinates"].Select(c => (string)c["x"]));
		}

		[Test]
		public void ChartQueryCountGivesNumberedCurves()
		{
			site.Get("Chart/TestChart.gspx");
			// Count = 3 must give the curves 曲线1 to 曲线3 and axis titles ending in 3.
			JObject chart = site.Get("Chart/TestChart.gspx?__source=ChartDataSource&query=" + Site.Query(new { Count = 3 }));
			CollectionAssert.AreEqual(new[] { "曲线1", "曲线2", "曲线3" }, chart["items"].Select(i => (string)i["Title"]));
			Assert.AreEqual("X坐标3", (string)chart["chartParams"]["AxisXTitle"]);
			Assert.AreEqual("Y坐标3", (string)chart["chartParams"]["AxisYTitle"]);
		}

		[Test]
		public void FlashChartHasAxisTitles()
		{
			JToken chartParams = site.Get("Chart/TestFlashChart.gspx")["ChartDataSource"]["chartParams"];
			Assert.AreEqual("X坐标", (string)chartParams["AxisXTitle"]);
			Assert.AreEqual("Y坐标", (string)chartParams["AxisYTitle"]);
		}

		[Test]
		public void FlashChartBugKeepsSevenCoordinates()
		{
			JArray coordinates = (JArray)site.Get("Chart/TestFlashChartBug.gspx").SelectToken("ChartDataSource.items[0].Coordinates");
			Assert.AreEqual(7, coordinates.Count);
			// These are exact double comparisons, with no tolerance.
			Assert.AreEqual(184.128, (double)coordinates.First["y"]);
			Assert.AreEqual(-236.436, (double)coordinates.Last["y"]);
		}

		[TestCase("2026-12-01", "2026-12-31")]
		[TestCase("2026-12-01T00:00:00", "2026-12-01T23:59:59")]
		public void SchedulerListHasNoSundaysInItsRange(string begin, string end)
		{
			site.Get(Scheduler);
			JToken list = site.Call(Schedules, "__call=GetScheduleList", new { beginDateTime = begin, endDateTime = end });
			// An empty array passes, because the loop then asserts nothing.
			Assert.AreEqual(JTokenType.Array, list.Type);
			foreach(JToken item in list)
			{
				DateTime time = (DateTime)item["scheduletime"];
				Assert.AreNotEqual(DayOfWeek.Sunday, time.DayOfWeek, item.ToString());
				// Both bounds are inclusive and parsed as given. In the first case the end is the
				// start of the last day, so a schedule later that day is out of range.
				Assert.That(time, Is.InRange(DateTime.Parse(begin), DateTime.Parse(end)), item.ToString());
			}
		}

		[Test]
		public void SchedulerAddGivesId()
		{
			site.Get(Scheduler);
			// The answer is parsed from raw text so that both value and the echoed arguments can
			// be checked; the echoed schedule must now carry an integer ID.
			JObject answer = JObject.Parse(site.GetText(Schedules + "&__call=AddSchedule", Site.Json(new { schedule = new { title = "x" } })));
			Assert.AreEqual(true, (bool)answer["value"]);
			Assert.AreEqual(JTokenType.Integer, answer.SelectToken("arguments.schedule.ID").Type);
		}

		[Test]
		public void SchedulerUpdateAndDeleteAnswerTrue()
		{
			site.Get(Scheduler);
			Assert.AreEqual(true, (bool)site.Call(Schedules, "__call=UpdateSchedule", new { schedule = new { ID = 5, title = "y" } }));
			Assert.AreEqual(true, (bool)site.Call(Schedules, "__call=DeleteSchedule", new { schedule = new { ID = 5 } }));
		}

		[Test]
		public void TreeViewLoadsItsTrees()
		{
			JObject context = site.Get("Tree/TreeView.gspx");
			Assert.AreEqual("节点1(节点11) 节点2(节点21)", Tree(context["dataTableTree"]));
			Assert.AreEqual("Node1(Node11) Node2(Node21)", Tree(context["dataSourceTree"]));
		}

		[Test]
		public void TreeViewGetTreeDataAnswersTableTree()
		{
			// This uses __method on the page, not __call on a data source, and must give the same
			// table tree that the context holds.
			Assert.AreEqual("节点1(节点11) 节点2(节点21)", Tree(site.Call("Tree/TreeView.gspx", "__method=GetTreeData")));
		}

		[Test]
		public void DynamicMenuHasItsTree()
		{
			JToken menus = site.Get("Menu/TestDynamicMenu.gspx")["menus"];
			Assert.AreEqual("菜单1(菜单项1(子项1 子项2) 菜单项2) 菜单2", Tree(menus["Children"]));
			JToken items = menus.SelectToken("Children[0].Children[0].Children");
			Assert.AreEqual(111, (int)items[0]["Value"]);
			Assert.AreEqual(112, (int)items[1]["Value"]);
			Assert.AreEqual("images/copy.gif", (string)items[1]["Image"]);
		}

		[TestCase("Core/TestMyTags.gspx", "Galbenia.UITests:DateRangeEdit&ID=range", "<select[^>]*>.*今天.*</select>.*<input id=\"range_date1\".*<input id=\"range_date2\".*<script src=\"/Tags/UITests.js\"></script>")]
		[TestCase("Core/TestMyTags.gspx", "Galbenia.UITests:UserEdit", "<input[^>]*\"Galbenia.UITests.Common.UserSelector\".*<script src=\"/Common/selectors.js\"></script>")]
		[TestCase("Core/TestMyTags.gspx", "Galbenia.UITests:UserColumn", "\"Galbenia.UITests.Common.UserSelector\".*<script src=\"/Common/selectors.js\"></script>")]
		[TestCase("Core/TestMyTags.gspx", "Galbenia.UITests:MyGrid", "<th>.*测试.*</th>")]
		[TestCase("Core/TestMyTags.gspx", "Galbenia.UITests:OkCloseButton", "<button[^>]*>确定</button>.*<button[^>]*>关闭</button>.*<button[^>]*>打印</button>.*\"测试打印\"")]
		[TestCase("Forms/ShowModalError.gspx", "Galbenia.UI:MyErrorTag", "^<div[^>]*><b><font color=red>出错</font></b></div>$")]
		public void TagRendersItsHtml(string page, string tag, string pattern)
		{
			// The tag is appended unescaped, so "&ID=range" arrives as its own query parameter. In
			// the regex "." stops at line breaks, so each ".*" chain must match within one line,
			// and ^ and $ require MyErrorTag's answer to be the whole div.
			StringAssert.IsMatch(pattern, site.GetText(page + "?__tag=" + tag));
		}

		[Test]
		public void AccountColumnHasTwelveDigitCells()
		{
			// Twelve characters give twelve adjacent cell patterns that allow attributes, e.g.
			// "<td[^>]*>十</td><td[^>]*>亿</td>" first. No text may stand between the cells.
			string cells = string.Concat("十亿千百十万千百十元角分".Select(c => "<td[^>]*>" + c + "</td>"));
			StringAssert.IsMatch(cells, site.GetText("Core/TestMyTags.gspx?__tag=Galbenia.UITests:AccountColumn"));
		}
	}
}
