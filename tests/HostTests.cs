using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using NUnit.Framework;

namespace Galbenia.SiteTests
{
	/// <summary>
	/// The application's start and end, driven through src/Web.config, whose changes restart it.
	/// </summary>
	[TestFixture]
	public class HostTests
	{
		static string WebConfig
		{
			get { return Path.Combine(TestContext.CurrentContext.TestDirectory, "../../src/Web.config"); }
		}

		static void WaitForStatus(HttpStatusCode status)
		{
			Stopwatch watch = Stopwatch.StartNew();
			using(Site site = new Site())
			{
				while(site.Send("TestSpeed/TestController.gspx").StatusCode != status)
				{
					Assert.Less(watch.Elapsed, TimeSpan.FromSeconds(60), "The site did not answer " + status);
					Thread.Sleep(500);
				}
			}
		}

		/// <summary>
		/// The host restarts on the first change it sees, so no request may come before the whole
		/// file is written.
		/// </summary>
		static void WriteWebConfig(string text)
		{
			File.WriteAllText(WebConfig, text);
			Thread.Sleep(3000);
		}

		[Test]
		public void ApplicationEndIsLogged()
		{
			int logged = File.Exists(Site.TraceLog) ? Site.ReadLog().Length : 0;
			File.SetLastWriteTimeUtc(WebConfig, DateTime.UtcNow);
			Site.AssertLogged("INFO Application end", logged);
			WaitForStatus(HttpStatusCode.OK);
		}

		[Test]
		public void NonIntegerRequestTimeoutStopsStart()
		{
			string config = File.ReadAllText(WebConfig);
			try
			{
				WriteWebConfig(config.Replace("<appSettings>", "<appSettings><add key=\"defaultWebRequestTimeout\" value=\"abc\" />"));
				WaitForStatus(HttpStatusCode.InternalServerError);
			}
			finally
			{
				WriteWebConfig(config);
			}
			WaitForStatus(HttpStatusCode.OK);
		}
	}
}
