/*
 * Binary content endpoint that writes the plain text OK to the response and then ends it.
 */
using Galbenia.Web.Script;
using Galbenia.Web.Script.Core;

namespace Galbenia.UITests.TestSpeed
{
    public class TestController : BinaryContent
    {
        public override void Initialize()
        {
            base.Initialize();

            Response.Write("OK");

            End();
        }
    }
}
