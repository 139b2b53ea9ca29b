// Stand-in for the Galbenia page framework: pages, their context and settings.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.SessionState;
using Galbenia.Web.Common;
using Galbenia.Web.Validation;

namespace Galbenia.Web.Script
{
	/// <summary>
	/// Code-behind of a .gspx page: Initialize fills Context, which the page answers as JSON.
	/// </summary>
	public class Page
	{
		internal static string LoginPage;
		internal static string LoginSessionKey;

		readonly PageContext context;

		protected IHashObject pageParams;

		public Page()
		{
			context = new PageContext(this);
		}

		public static void RegisterLoginPage(string url, string sessionKey)
		{
			LoginPage = url;
			LoginSessionKey = sessionKey;
		}

		public PageContext Context
		{
			get { return context; }
		}

		protected HttpRequest Request
		{
			get { return HttpContext.Current.Request; }
		}

		protected HttpResponse Response
		{
			get { return HttpContext.Current.Response; }
		}

		protected HttpSessionState Session
		{
			get { return HttpContext.Current.Session; }
		}

		protected NameValueCollection RequestParams
		{
			get { return Request.Params; }
		}

		public virtual void Initialize()
		{
		}

		public void RegisterScriptResourceInclude(string path)
		{
			if(!context.ScriptIncludes.Contains(path))
			{
				context.ScriptIncludes.Add(path);
			}
		}

		internal virtual void SetPageParams(IHashObject values)
		{
			pageParams = values;
		}
	}

	public class Page<T> : Page where T : new()
	{
		protected new T pageParams = new T();

		internal override void SetPageParams(IHashObject values)
		{
			pageParams = values == null ? new T() : (T)JsonValues.Populate(new T(), values);
		}
	}

	/// <summary>
	/// A page that writes its own response instead of a context.
	/// </summary>
	public class BinaryContent : Page
	{
		protected void End()
		{
			throw new EndException();
		}

		internal class EndException : Exception
		{
		}
	}

	public class DbPage : Page
	{
		protected DbHelper DbHelper
		{
			get { return DbHelper.GetContextDbHelper(); }
		}

		/// <summary>
		/// The rows of the pager that the last load of this page kept under the key.
		/// </summary>
		protected System.Data.DataTable GetDbPagerDataTable(string key)
		{
			return ((DbPagerDataSource)Session[PageHandler.GetDataSourceKey(GetType(), key)]).QueryData;
		}
	}

	public class PageContext
	{
		readonly Page page;
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		internal readonly List<Type> ValidationTypes = new List<Type>();
		internal readonly List<ValidationRule> ValidationRules = new List<ValidationRule>();
		internal readonly Dictionary<string, List<Type>> Tags = new Dictionary<string, List<Type>>();
		internal readonly List<string> ScriptIncludes = new List<string>();
		internal string[] UpdatingControls;

		internal PageContext(Page page)
		{
			this.page = page;
		}

		public object this[string name]
		{
			get
			{
				object value;
				return values.TryGetValue(name, out value) ? value : null;
			}
			set { values[name] = value; }
		}

		internal Dictionary<string, object> Values
		{
			get { return values; }
		}

		public HttpContext HttpContext
		{
			get { return HttpContext.Current; }
		}

		public PageInfo PageInfo
		{
			get { return PageInfo.Instance; }
		}

		public bool IsFullRequest
		{
			get { return UpdatingControls == null; }
		}

		public bool IsUpdatingControl(string id)
		{
			return UpdatingControls != null && Array.IndexOf(UpdatingControls, id) >= 0;
		}

		public void AddValidationType(Type type)
		{
			ValidationTypes.Add(type);
		}

		public void AddValidationRule(ValidationRule rule)
		{
			ValidationRules.Add(rule);
		}

		public void RegisterTag(string prefix, Type type)
		{
			List<Type> types;
			if(!Tags.TryGetValue(prefix, out types))
			{
				Tags[prefix] = types = new List<Type>();
			}
			types.Add(type);
		}
	}

	public class PageInfo
	{
		internal static readonly PageInfo Instance = new PageInfo();

		public string GetWebResourceUrl(string path)
		{
			return VirtualPathUtility.ToAbsolute("~/" + path);
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class NeedLoginAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class NoNeedLoginAttribute : Attribute
	{
	}

	/// <summary>
	/// Registers custom tags under a prefix, so page markup can name them.
	/// </summary>
	public class TagLibrary
	{
		static readonly Dictionary<string, TagLibrary> libraries = new Dictionary<string, TagLibrary>();

		internal readonly List<Type> TagTypes = new List<Type>();

		public static void Register(string prefix, TagLibrary library)
		{
			libraries[prefix] = library;
		}

		protected void RegisterTag(Type type)
		{
			TagTypes.Add(type);
		}

		internal static List<Type> GetTagTypes(string prefix)
		{
			TagLibrary library;
			return libraries.TryGetValue(prefix, out library) ? library.TagTypes : null;
		}
	}

	public static class Settings
	{
		public static string RequiredCPrintVersion { get; set; }
		public static bool ButtonAutoWidth { get; set; }
		public static IReportInit ReportInit { get; set; }
		public static int MaxMDIPageCount { get; set; }
		public static int DefaultWebRequestTimeout { get; set; }
		public static bool GridDefaultAllowCopy { get; set; }
		public static bool GridDefaultAllowResize { get; set; }
		public static string ClientWidthContextName { get; set; }
		public static string ClientHeightContextName { get; set; }
		public static bool GridDefaultAutoPagerPageSize { get; set; }
		public static bool GridPagerDefaultShowRefreshButton { get; set; }
		public static IDbHelperCreator DbHelperCreator { get; set; }
		public static string EditFilterChars { get; set; }
	}
}
