/*
 * Page that throws an exception with the Error query value as its message when that value is
 * non-empty. Otherwise it puts the Test query value in the context.
 */
using System;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Forms
{
	public class ShowModalPage : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			string error = Request.QueryString["Error"];
			if(!string.IsNullOrEmpty(error))
			{
				throw new Exception(error);
			}
			Context["Test"] = Request.QueryString["Test"];
		}
	}
}
