/*
 * Page typed by PageParams that copies the A and B page parameters, the Test query value, a title
 * and the current time into the context. It also exposes web methods that sleep or return the
 * time. The title is "参数值" unless a non-empty Rand query value is present, in which case a title
 * of random length is used.
 */
using System;
using System.Threading;
using Galbenia.Web.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Forms
{
	public class PageParams
	{
		public string A;
		public int B;
	}

	public class ShowPageParams : Page<PageParams>
	{
		public override void Initialize()
		{
			base.Initialize();
			string rand = Request.QueryString["Rand"];
			string title = string.IsNullOrEmpty(rand) ? "参数值" : GetRandTitle();
			Context["Title"] = title;
			Context["Test"] = Request.QueryString["Test"];
			Context["A"] = pageParams.A;
			// B is stored as its string form, not as an int.
			Context["B"] = pageParams.B.ToString();
			Context["Time"] = DateTime.Now;
		}

		/// <summary>
		/// 随机长度的标题
		/// </summary>
		private static string GetRandTitle()
		{
			Random rand = new Random();
			// length runs from 1 to 8 and never exceeds the eight characters. For example, 3 gives
			// "页面一二三".
			int length = 1 + rand.Next(8);
			string numbers = "一二三四五六七八";
			return "页面" + numbers.Substring(0, length);
		}

		[WebMethod]
		public void Sleep(int millisecondsTimeout)
		{
			Thread.Sleep(millisecondsTimeout);
		}

		[WebMethod]
		public void Method1()
		{
			Thread.Sleep(1000);
		}

		[WebMethod]
		public string Method2()
		{
			return DateTime.Now.ToString();
		}
	}
}
