/*
 * The page hands its grid a MultiSelectPager; the pager reports 14 items, one per flag, and
 * returns rows carrying only a Name built from the index.
 */
using System;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid
{
	public class TestMultiSelect : Page
	{

		public override void Initialize()
		{
			base.Initialize();

			Context["multiSelectDataSource"] = new MultiSelectPager();
		}
	}

	[System.Serializable]
	public class MultiSelectPager : PagerDataSource
	{
		bool[] values = new bool[14]
		{
			true,false,true,true,false,
			false,true,true,false,true,
			true,false,false,true
		};


		public override int GetItemCount()
		{
			return this.values.Length;
		}

		public override object GetItemList(int first, int count)
		{
			HashObjectList list = new HashObjectList();
			// The upper bound is clamped to the array, so first 10 with count 10 yields indexes 10
			// to 13 only.
			for (int i = first; i < Math.Min(this.values.Length, first + count); i++)
			{
				HashObject item = new HashObject();
				item["Name"] = "第" + i + "个";
				list.Add(item);
			}
			return list;
		}
	}
}
