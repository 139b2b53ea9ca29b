/*
 * Page that supplies grid column test data. Under "readOnly" it stores two User rows whose names
 * and memos contain extra spaces or a newline, along with dates, link text and decimal percents.
 * Under "numbers" it stores one HashObject row holding a zero and a fractional number.
 */
using System;
using System.Collections.Generic;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Grid
{
	public class Columns : Page
	{
		public override void Initialize()
		{
			base.Initialize();

			IList<User> users = new List<User>();

			User user = new User();
			user.Name = "ab  c";
			user.Time = DateTime.Parse("2008-01-01 12:34:56");
			user.Link = "上";
			user.Percent = 12.34m;
			user.Memo = "  单行";
			users.Add(user);

			user = new User();
			user.Name = "def";
			user.Time = DateTime.Parse("2008-12-31 12:34:56");
			user.Link = "下";
			user.Percent = 45.6m;
			user.Memo = "Line1\nLine2";
			users.Add(user);

			Context["readOnly"] = users;

			HashObjectList numbers = new HashObjectList();
			HashObject number = new HashObject();
			// The zero is a double, like Number2, so both fields carry the same numeric type.
			number["Number1"] = 0d;
			number["Number2"] = 1234.56;
			numbers.Add(number);
			Context["numbers"] = numbers;
		}

		/// <summary>
		/// Plain field holder used only as row data for the readOnly list.
		/// </summary>
		private class User
		{
			public string Name;
			public DateTime Time;
			public string Link;
			public decimal Percent;
			public string Memo;
		}
	}
}
