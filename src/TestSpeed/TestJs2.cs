/*
 * Script endpoint that logs the i query value and blocks the request thread for fifteen seconds.
 * It then returns JavaScript calling $debug.log with i as a quoted, escaped string, followed by a
 * notifyScriptLoaded call that runs only when Sys is defined.
 */
using Galbenia.Logging;
using Galbenia.Web.Script;
using Galbenia.Web.Script.Core;
using System.Threading;
using System.Web;

namespace Galbenia.UITests.TestSpeed
{
    /// <summary>
    /// 测试到诊断类库的JS文件的请求速度，15秒
    /// </summary>
    public class TestJs2 : BinaryContent
    {
        internal const string AppendNotifyScriptLoaded = "\r\nif (typeof(Sys) !== 'undefined') Sys.Application.notifyScriptLoaded();";

        public override void Initialize()
        {
            base.Initialize();

            string i = Request.QueryString["i"];

            Log.Info(i);

            Thread.Sleep(15000);

            Response.ContentType = "application/x-javascript";

            Response.Write(string.Format("$debug.log({0});", HttpUtility.JavaScriptStringEncode(i, true)) + AppendNotifyScriptLoaded);

            End();
        }
    }
}
