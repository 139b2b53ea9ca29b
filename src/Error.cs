/*
 * Error content that writes a red apology message in Chinese, stamped with the current server time
 * as yyyy-MM-dd HH:mm:ss, then ends the response.
 */
using System;
using System.Web;
using Galbenia.Test;
using Galbenia.Web.Script;
using Galbenia.Logging;

namespace Galbenia.UITests
{
	public class Error : BinaryContent
	{
		public override void Initialize()
		{
			base.Initialize();

			Response.Write(string.Format(@"<div style='color:red'>服务器好象发生了一个微小的错误，请重试。</div><br>
如果问题仍然存在，请联系公司客服，并请告知出错时间：{0}。<br>
我们为由此给你带来不便深感抱歉。", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
			End();
		}
	}
}
