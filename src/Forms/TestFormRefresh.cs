/*
 * Stores the server time at initialization, so each refresh of the page shows a new value.
 */
using System;
using Galbenia.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Forms
{
	public class TestFormRefresh : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			Context["Time"] = DateTime.Now;
		}
	}
}
