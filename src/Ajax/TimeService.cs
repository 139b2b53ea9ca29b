/*
 * Page exposing a web method that returns the server's current local time as a string in the
 * current culture's format.
 */
using System;
using Galbenia.Web.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Ajax
{
	public class TimeService : Page
	{
		[WebMethod]
		public string Now()
		{
			return DateTime.Now.ToString();
		}
	}
}
