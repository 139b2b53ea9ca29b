/*
 * Base fixture that, after class setup, starts a pixel comparison against a fixed screenshot
 * folder. It does this only when a subclass overrides GetIsNeedPixelTest to return true, since the
 * default returns false.
 */
using NUnit.Framework;

using Galbenia.WebUnit;

namespace Galbenia.UITests
{
    public abstract class UIPageTest : PageTest
    {
        protected override void DoAfterClassInit()
        {
            base.DoAfterClassInit();
            if(GetIsNeedPixelTest())
            {
                base.PixelTest(
                    @"E:\trd\galbenia2\Galbenia.NET\src\Galbenia.Tests\Galbenia.UITests\截图\自动保存");
            }
        }
        protected virtual bool GetIsNeedPixelTest()
        {
            return false;
        }
    }
}
