/*
 * Copies the cache entry test, which TestCache1 stores, into the page context; the value is null
 * when the entry is absent.
 */
using Galbenia.Web.Script;
using NUnit.Framework;

namespace Galbenia.UITests.TestLeak
{

	public class TestCache2 : Page
	{

		public override void Initialize()
		{
			base.Initialize();

			Context["cache"] = Context.HttpContext.Cache.Get("test");
		}
	}
}
