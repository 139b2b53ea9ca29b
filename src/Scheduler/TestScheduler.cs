/*
 * Supplies random sample data for a scheduler test page. GetScheduleList draws up to 999 items
 * from one shared Random, each dated a whole number of days after the range start and titled with
 * random text from a fixed sample; Sunday items are dropped. Update and delete report success, and
 * add also stores a new id in the given dictionary.
 */
using System.Collections.Generic;
using System.Globalization;
using System;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Scheduler
{

	[System.Serializable]
	public class SchedulerDatasourceSample : ISchedulerDatasource
	{
		#region ISchedulerDatasource 成员

		static readonly Random rand = new Random();

		static StringInfo sampleText = new StringInfo(
@"地厅工要不国；档煤档说地中， 档杰杰工为在同主档楼花苛顶戴碴呆可淡衣袋经自相残杀枯花样百出滏淡酒友顶另，以录粉罗迪吩噗啼明噗、败絮其中。它。哩呵欠尖扫吸住厅歌迷嗲厅外洞晓为国是同，又红又专低级藉哟淡定佰只顾啡酒类沦呆若木鸡日光灯有巢氏肆，横倒咸淡啸帅哥虽可好顺水人情");

		string randString()
		{
			string result = string.Empty;
			// Lengths run from 0 to 499 text elements; Next() never returns a negative value, so
			// the modulo stays in range.
			int length = rand.Next() % 500;
			for (int i = 0; i < length; i++)
			{
				// Picking by text element rather than by char keeps surrogate pairs and combining
				// marks whole.
				int index = rand.Next() % sampleText.LengthInTextElements;
				result += sampleText.SubstringByTextElements(index, 1);
			}
			return result;
		}

		protected IHashObject AddSchedule(int id, DateTime dateTime, string title)
		{
			// A null for Sundays makes the caller skip the item, so fewer items than drawn may
			// come back.
			if (dateTime.DayOfWeek == DayOfWeek.Sunday) return null;

			IHashObject item = new HashObject();
			item.Add("id", id);
			item.Add("scheduletime", dateTime);
			item.Add("title", title);
			return item;
		}

		public object GetScheduleList(DateTime beginDateTime, DateTime endDateTime)
		{
			var result = new HashObjectList();

			// Counts the days that the range touches, a part of a day as a whole one.
			int dayCount = (int)Math.Ceiling(new TimeSpan(endDateTime.Ticks - beginDateTime.Ticks).TotalDays);
			// The shared generator is not thread-safe: one request at a time draws from it.
			lock (rand)
			{
				int count = rand.Next() % 1000;
				for (int i = 0; i < count; i++)
				{
					IHashObject item = this.AddSchedule(i, beginDateTime.AddDays(rand.Next() % dayCount), randString());
					if (item != null && rand.Next() % 3 == 0)
						item.Add("CssClass", "ScheduleAccountItem");
					if (item != null)
						result.Add(item);
				}
			}
			return result;
		}

		public bool UpdateSchedule(IDictionary<string, object> schedule)
		{
			return true;
		}

		public bool AddSchedule(IDictionary<string, object> schedule)
		{
			schedule.Add("ID", DbHelper.NewCuid());
			return true;
		}

		public bool DeleteSchedule(IDictionary<string, object> schedule)
		{
			return true;
		}

		#endregion
	}

	public class TestScheduler : Page
	{

		public override void Initialize()
		{
			base.Initialize();

			// Each page initialization gives the scheduler a new sample source.
			Context["SchedulerDataSource"] = new SchedulerDatasourceSample();
		}
	}
}
