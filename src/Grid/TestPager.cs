/*
 * Editable paging source backed by a static list of 101 rows, each holding a name and a new Cuid
 * id. The page publishes this source and sets the grid refresh-button default. AddNewRow appends a
 * row and returns it. DeleteRow removes the row with the posted id and echoes the data back, or
 * throws if no row matches.
 */
using System;
using System.Collections.Generic;

using Galbenia.Web.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid
{
    public class TestPager : Page
    {
        public override void Initialize()
        {
            base.Initialize();
            Settings.GridPagerDefaultShowRefreshButton = true;
            Context["pagerDataSource"] = new TestPagerDataSource();
        }
        [WebMethod]
        public IHashObject AddNewRow()
        {
            IHashObject row = TestPagerDataSource.NewObject("测试新增");
            TestPagerDataSource._dataSource.Add(row);
            return row;
        }
        [WebMethod]
        public IDictionary<string, object> DeleteRow(IDictionary<string, object> data)
        {
            // The posted id goes through ParseCuid before it is compared with the stored ulong.
            // The loop returns at the first match, so only one row is removed.
            ulong id = DbHelper.ParseCuid(data["id"]);
            for(int i = 0; i < TestPagerDataSource._dataSource.Count; i++)
            {
                if(id == (ulong)TestPagerDataSource._dataSource[i]["id"])
                {
                    TestPagerDataSource._dataSource.Remove(TestPagerDataSource._dataSource[i]);
                    return data;
                }
            }
            throw new Exception("找不到记录！");
        }
    }
    /// <summary>
    /// 可编辑数据
    /// </summary>
    [Serializable]
    public class TestPagerDataSource : PagerDataSource
    {
        /// <summary>
        /// Filled once by the static constructor and changed in place by AddNewRow and DeleteRow,
        /// so the changes are visible to every later request in the same process.
        /// </summary>
        public static HashObjectList _dataSource;
        static TestPagerDataSource()
        {
            _dataSource = new HashObjectList();
            for(int i = 0; i < 101; i++)
            {
                _dataSource.Add(NewObject("第" + (i + 1) + "行"));
            }
        }
        public static IHashObject NewObject(string s)
        {
            HashObject row = new HashObject();
            row["name"] = s;
            row["id"] = DbHelper.NewCuid();
            return row;
        }
        public override int GetItemCount()
        {
            return _dataSource.Count;
        }
        public override object GetItemList(int first, int count)
        {
            HashObjectList result = new HashObjectList();
            // Stops at the end of the list: with first 100 and count 20, only index 100, the 101st
            // row, is returned.
            for(int i = first; i < Math.Min(_dataSource.Count, first + count); i++)
            {
                result.Add(_dataSource[i]);
            }
            return result;
        }
    }
}
