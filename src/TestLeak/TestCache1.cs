/*
 * Stores the string abc in the application cache under the key test, where TestCache2 reads it.
 */
using Galbenia.Web.Script;
using NUnit.Framework;

namespace Galbenia.UITests.TestLeak
{
	public class TestCache1 : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			Context.HttpContext.Cache.Insert("test", "abc");
		}
	}
}
