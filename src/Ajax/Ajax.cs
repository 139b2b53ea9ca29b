/*
 * Page with four web methods a client can call: one returns "OK" at once, one returns it after a
 * one-second sleep, one throws a MessageException after two seconds, and one sleeps two minutes
 * before returning the server time.
 */
using System;
using Galbenia.Web.Ajax;
using Galbenia.Web.Script;
using System.Threading;

namespace Galbenia.UITests.Ajax
{
    public class Ajax : Page
    {
        public override void Initialize()
        {
            base.Initialize();
        }
        [WebMethod]
        public string Ok()
        {
            return "OK";
        }
        [WebMethod]
        public string Ok2()
        {
            Thread.Sleep(1000);
            return "OK";
        }
        [WebMethod]
        public void Error()
        {
            Thread.Sleep(2 * 1000);
            throw new MessageException("服务器错误");
        }
        [WebMethod]
        public string Timeout()
        {
            Thread.Sleep(120 * 1000);
            return DateTime.Now.ToString();
        }
    }
}
