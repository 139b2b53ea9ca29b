/*
 * Gives the page the same date both as a DateTime and as its text form.
 */
using System;
using Galbenia.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Edits
{
	public class TestDateEdit : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			Context["date"] = DateTime.Parse("2009-09-11");
			Context["dateText"] = "2009-09-11";
		}
	}
}
