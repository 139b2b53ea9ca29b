// Stand-in for Galbenia.WebUnit, the base classes of the UI fixtures in src/. PageTest opens its
// test page over HTTP in its one-time set-up; members that need a browser throw
// NotSupportedException.
using System;
using System.Net;
using ArtOfTest.WebAii;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.Win32;
using NUnit.Framework;

namespace Galbenia.WebUnit
{
	public delegate void FormLoadedEventHandler(Form form);

	public abstract class PageTest
	{
		/// <summary>
		/// The page under test, as "~/Dir/Page.gspx".
		/// </summary>
		protected abstract string GetTestPage();

		/// <summary>
		/// Requests the test page from the site at GALBENIA_SITE_URL (default
		/// http://127.0.0.1:8080/) and fails unless it answers with a success status.
		/// </summary>
		[OneTimeSetUp]
		public void ClassInit()
		{
			string site = Environment.GetEnvironmentVariable("GALBENIA_SITE_URL");
			if (string.IsNullOrEmpty(site))
			{
				site = "http://127.0.0.1:8080/";
			}
			if (!site.EndsWith("/"))
			{
				site += "/";
			}
			string page = GetTestPage();
			string url = page.StartsWith("~/") ? site + page.Substring(2) : page;

			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
				{
					int status = (int)response.StatusCode;
					if (status < 200 || status > 299)
					{
						Assert.Fail("{0} answered with status {1}.", url, status);
					}
				}
			}
			catch (WebException e)
			{
				Assert.Fail("{0} did not answer with a success status: {1}", url, e.Message);
			}

			DoAfterClassInit();
		}

		protected virtual void DoAfterClassInit()
		{
		}

		protected static bool IsTestingFirefox => false;

		protected static bool IsTestingIE8 => false;

		protected Form Form => throw NoBrowser.Error();

		protected Manager Manager => throw NoBrowser.Error();

		protected Browser ActiveBrowser => throw NoBrowser.Error();

		protected Find Find => throw NoBrowser.Error();

		protected Actions Actions => throw NoBrowser.Error();

		protected Desktop Desktop => throw NoBrowser.Error();

		protected void PixelTest(string directory) => throw NoBrowser.Error();

		protected void Refresh() => throw NoBrowser.Error();

		protected void Click(Element element) => throw NoBrowser.Error();

		protected void ClickInElement(Element element, int x, int y) => throw NoBrowser.Error();

		protected void MouseLeftClick(int x, int y) => throw NoBrowser.Error();

		protected void PressEnter() => throw NoBrowser.Error();

		protected void PressEsc() => throw NoBrowser.Error();

		protected void GridInputTexts(params string[] texts) => throw NoBrowser.Error();

		protected static void WaitForTestState(string state) => throw NoBrowser.Error();

		protected static void WaitForTestState(string state, int timeout) => throw NoBrowser.Error();

		protected void WaitForWebCallSucceed() => throw NoBrowser.Error();

		protected void WaitForRedirect(string page, int timeout) => throw NoBrowser.Error();

		protected void WaitForForm(FormLoadedEventHandler onFormLoaded) => throw NoBrowser.Error();

		protected void WaitForFormDisposed() => throw NoBrowser.Error();
	}

	/// <summary>
	/// A form (page or popup) shown in the browser; controls are named by their id.
	/// </summary>
	public class Form
	{
		public Element GetById(string id) => throw NoBrowser.Error();

		public string GetInputValue(string id) => throw NoBrowser.Error();

		public void Click(string id) => throw NoBrowser.Error();

		public void ClickInElement(string id, int x, int y) => throw NoBrowser.Error();

		public Element ClickEditButton(string id) => throw NoBrowser.Error();

		public void ClickColumnButton(string id, string column) => throw NoBrowser.Error();

		public void Focus(string id) => throw NoBrowser.Error();

		public Element SetText(string id, string text) => throw NoBrowser.Error();

		public void InputText(string id, string text) => throw NoBrowser.Error();

		public void SendText(string id, string text, bool clearFirst) => throw NoBrowser.Error();

		public void Check(string id, bool value) => throw NoBrowser.Error();

		public void InvokeActionMethod(string name, params object[] args) => throw NoBrowser.Error();
	}

	public class AlertDialogWaiter
	{
		public AlertDialogWaiter(PageTest test, string message)
		{
			throw NoBrowser.Error(nameof(AlertDialogWaiter));
		}

		public void WaitFor(int timeout) => throw NoBrowser.Error();
	}

	public class ConfirmDialogWaiter
	{
		public ConfirmDialogWaiter(PageTest test, string message)
		{
			throw NoBrowser.Error(nameof(ConfirmDialogWaiter));
		}

		public void WaitFor(int timeout) => throw NoBrowser.Error();
	}

	/// <summary>
	/// Runs a JsUnit test page (an HTML file) in the browser.
	/// </summary>
	public abstract class JsUnitTest
	{
		protected abstract string GetFilename();

		[Test]
		public void Run() => throw NoBrowser.Error();
	}
}
