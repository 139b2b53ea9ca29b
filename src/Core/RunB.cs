/*
 * Page that puts the current server time, as text, into the TextB context entry.
 */
using System;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Core
{

	public class RunB : Page
	{
		public override void Initialize()
		{
			base.Initialize();

			Context["TextB"] = DateTime.Now.ToString();
		}
	}
}
