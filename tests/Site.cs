using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using NUnit.Framework;

namespace Galbenia.SiteTests
{
	/// <summary>
	/// A fixture whose tests each open the site in a new session.
	/// </summary>
	public abstract class SiteFixture
	{
		protected Site site;

		[SetUp]
		public void OpenSite()
		{
			site = new Site();
		}

		[TearDown]
		public void CloseSite()
		{
			site.Dispose();
		}
	}

	/// <summary>
	/// A browser's view of the running site: one cookie jar, so one session.
	/// </summary>
	public class Site : IDisposable
	{
		public static readonly string Url = Environment.GetEnvironmentVariable("GALBENIA_SITE_URL") ?? "http://127.0.0.1:8080/";
		public static readonly string TraceLog = Environment.GetEnvironmentVariable("GALBENIA_TRACE_LOG") ?? "/tmp/galbenia-site/trace.log";

		readonly HttpClient client;

		public Site(TimeSpan? timeout = null)
		{
			client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
			client.BaseAddress = new Uri(Url);
			client.Timeout = timeout ?? TimeSpan.FromSeconds(100);
		}

		public HttpResponseMessage Send(string path, HttpContent body = null)
		{
			HttpRequestMessage request = new HttpRequestMessage(body == null ? HttpMethod.Get : HttpMethod.Post, path.TrimStart('/'));
			request.Content = body;
			return client.SendAsync(request).GetAwaiter().GetResult();
		}

		public string GetText(string path, HttpContent body = null)
		{
			HttpResponseMessage response = Send(path, body);
			string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
			Assert.AreEqual(HttpStatusCode.OK, response.StatusCode, path + ": " + text);
			return text;
		}

		/// <summary>
		/// The JSON answer of a page load or a data source request.
		/// </summary>
		public JObject Get(string path)
		{
			return JObject.Parse(GetText(path));
		}

		/// <summary>
		/// The value that a web method or data source method answers; json is its arguments.
		/// </summary>
		public JToken Call(string path, string method, object json = null)
		{
			return JObject.Parse(GetText(path + (path.Contains("?") ? "&" : "?") + method, Json(json)))["value"];
		}

		/// <summary>
		/// The error message of a request that must fail.
		/// </summary>
		public string Fail(string path, HttpContent body = null)
		{
			HttpResponseMessage response = Send(path, body);
			string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
			Assert.AreEqual(HttpStatusCode.InternalServerError, response.StatusCode, path + ": " + text);
			return (string)JObject.Parse(text)["error"];
		}

		public static HttpContent Json(object value)
		{
			string text = value == null ? "" : value as string ?? JObject.FromObject(value).ToString();
			return new StringContent(text, Encoding.UTF8, "application/json");
		}

		public static string Query(object value)
		{
			return Uri.EscapeDataString(JObject.FromObject(value).ToString(Newtonsoft.Json.Formatting.None));
		}

		/// <summary>
		/// Waits for the trace log of the site to hold the text after its first since characters.
		/// </summary>
		public static void AssertLogged(string text, int since = 0)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while(!File.Exists(TraceLog) || ReadLog().IndexOf(text, since, StringComparison.Ordinal) < 0)
			{
				if(watch.Elapsed > TimeSpan.FromSeconds(10))
				{
					Assert.Fail("Not in " + TraceLog + ": " + text);
				}
				Thread.Sleep(200);
			}
		}

		public static string ReadLog()
		{
			using(FileStream stream = new FileStream(TraceLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				return new StreamReader(stream).ReadToEnd();
			}
		}

		public void Dispose()
		{
			client.Dispose();
		}
	}
}
