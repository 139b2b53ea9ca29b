// Stand-in for the Galbenia page framework: the handler of *.gspx requests. Its renderer is plain:
// a page answers the JSON of its Context (see README for the request forms).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Compilation;
using System.Web.SessionState;
using Galbenia.Logging;
using Galbenia.Web.Ajax;
using Galbenia.Web.Common;
using Galbenia.Web.Script.UI;
using Galbenia.Web.Validation;
using Galbenia.Web.Validation.Validators;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Galbenia.Web.Script
{
	/// <summary>
	/// Gives a web method declared with ReadOnlySession a handler that only reads the session.
	/// </summary>
	public class PageHandlerFactory : IHttpHandlerFactory
	{
		public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
		{
			Type pageType = PageHandler.FindPageType(context.Request.AppRelativeCurrentExecutionFilePath);
			MethodInfo method = PageHandler.FindWebMethod(pageType, context.Request.QueryString["__method"]);
			WebMethodAttribute attribute = method == null ? null : method.GetCustomAttribute<WebMethodAttribute>();
			return attribute != null && attribute.ReadOnlySession ? new ReadOnlyPageHandler(pageType) : new PageHandler(pageType);
		}

		public void ReleaseHandler(IHttpHandler handler)
		{
		}

		class ReadOnlyPageHandler : PageHandler, IReadOnlySessionState
		{
			public ReadOnlyPageHandler(Type pageType)
				: base(pageType)
			{
			}
		}
	}

	public class PageHandler : IHttpHandler, IRequiresSessionState
	{
		static readonly ConcurrentDictionary<string, Type> pageTypes = new ConcurrentDictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
		// The validation types and rules that each page gave at its last load, checked on its web methods.
		static readonly ConcurrentDictionary<Type, PageContext> validations = new ConcurrentDictionary<Type, PageContext>();

		readonly Type pageType;

		public PageHandler(Type pageType)
		{
			this.pageType = pageType;
		}

		public bool IsReusable
		{
			get { return false; }
		}

		/// <summary>
		/// The Page subclass whose full name ends in .Dir.Name for ~/Dir/Name.gspx.
		/// </summary>
		internal static Type FindPageType(string path)
		{
			return pageTypes.GetOrAdd(path, key =>
			{
				string suffix = "." + key.Substring(2, key.Length - 2 - Path.GetExtension(key).Length).Replace('/', '.');
				return BuildManager.GetReferencedAssemblies().Cast<Assembly>()
					.SelectMany(GetTypes)
					.FirstOrDefault(type => typeof(Page).IsAssignableFrom(type) && !type.IsAbstract
						&& type.FullName.EndsWith(suffix, StringComparison.OrdinalIgnoreCase));
			});
		}

		static Type[] GetTypes(Assembly assembly)
		{
			try
			{
				return assembly.GetTypes();
			}
			catch(ReflectionTypeLoadException e)
			{
				return e.Types.Where(type => type != null).ToArray();
			}
		}

		internal static MethodInfo FindWebMethod(Type pageType, string name)
		{
			MethodInfo method = pageType == null || name == null ? null : pageType.GetMethod(name, BindingFlags.Public | BindingFlags.Instance);
			return method != null && method.IsDefined(typeof(WebMethodAttribute)) ? method : null;
		}

		internal static string GetDataSourceKey(Type pageType, string key)
		{
			return "__dataSource:" + pageType.FullName + ":" + key;
		}

		public void ProcessRequest(HttpContext context)
		{
			HttpRequest request = context.Request;
			if(pageType == null)
			{
				context.Response.StatusCode = 404;
				return;
			}
			try
			{
				if(IsLoginNeeded(context))
				{
					context.Response.Redirect(VirtualPathUtility.ToAbsolute(Page.LoginPage), false);
					return;
				}
				if(request.QueryString["__method"] != null)
				{
					WriteJson(context, new HashObject { { "value", CallWebMethod(context, request.QueryString["__method"]) } });
				}
				else if(request.QueryString["__source"] != null)
				{
					WriteJson(context, GetDataSourceAnswer(context, request.QueryString["__source"]));
				}
				else if(request.QueryString["__report"] != null)
				{
					WriteJson(context, GetReport(context, request.QueryString["__report"]));
				}
				else if(request.QueryString["__gridConfig"] != null)
				{
					ProcessGridConfig(context, request.QueryString["__gridConfig"]);
				}
				else
				{
					LoadPage(context);
				}
			}
			catch(Exception e)
			{
				while(e is TargetInvocationException && e.InnerException != null)
				{
					e = e.InnerException;
				}
				if(e is BinaryContent.EndException)
				{
					return;
				}
				Log.Info("Error in " + request.RawUrl + ": " + e);
				context.Response.Clear();
				context.Response.StatusCode = 500;
				WriteJson(context, new HashObject { { "error", e.Message } });
			}
			finally
			{
				DbHelper.DisposeContextDbHelper(context);
			}
		}

		bool IsLoginNeeded(HttpContext context)
		{
			if(Page.LoginPage == null || pageType.IsDefined(typeof(NoNeedLoginAttribute), true)
				|| string.Equals(context.Request.AppRelativeCurrentExecutionFilePath, Page.LoginPage, StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			return string.IsNullOrEmpty(Convert.ToString(context.Session[Page.LoginSessionKey]));
		}

		void LoadPage(HttpContext context)
		{
			HttpRequest request = context.Request;
			Page page = (Page)Activator.CreateInstance(pageType);
			string update = request.QueryString["__update"];
			page.Context.UpdatingControls = update == null ? null : update.Split(',');
			page.SetPageParams((IHashObject)JsonValues.Parse(request.QueryString["__params"]));
			page.Initialize();
			validations[pageType] = page.Context;

			string tag = request.QueryString["__tag"];
			if(tag != null)
			{
				RenderTag(context, page, tag);
				return;
			}
			if(page is BinaryContent)
			{
				return;
			}
			IHashObject answer = new HashObject();
			foreach(KeyValuePair<string, object> entry in page.Context.Values)
			{
				object value = entry.Value;
				if(value is PagerDataSource || value is ChartDataSource || value is ISchedulerDatasource)
				{
					context.Session[GetDataSourceKey(pageType, entry.Key)] = value;
				}
				if(value is PagerDataSource)
				{
					value = ((PagerDataSource)value).GetData(0, 10);
				}
				else if(value is ChartDataSource)
				{
					value = ((ChartDataSource)value).GetData();
				}
				else if(value is TreeNodeData || value is DbTreeDataSource)
				{
					value = Galbenia.Web.Script.UI.TreeView.GetNodeScriptData(value);
				}
				answer[entry.Key] = value;
			}
			if(page.Context.ValidationRules.Count > 0)
			{
				answer["validation"] = page.Context.ValidationRules;
			}
			WriteJson(context, answer);
		}

		object CallWebMethod(HttpContext context, string name)
		{
			MethodInfo method = FindWebMethod(pageType, name);
			if(method == null)
			{
				throw new MissingMethodException(pageType.FullName, name);
			}
			ParameterInfo[] parameters = method.GetParameters();
			object[] arguments = ReadArguments(context, parameters);

			List<string> messages = new List<string>();
			PageContext validation;
			validations.TryGetValue(pageType, out validation);
			for(int i = 0; i < parameters.Length; i++)
			{
				foreach(ValidatorAttribute validator in parameters[i].GetCustomAttributes<ValidatorAttribute>())
				{
					validator.Validate(parameters[i].Name, arguments[i], messages);
				}
				if(arguments[i] != null && validation != null && validation.ValidationTypes.Contains(parameters[i].ParameterType))
				{
					ValidationRule.ValidateMembers(arguments[i], messages);
				}
				IDictionary<string, object> values = arguments[i] as IDictionary<string, object>;
				if(values != null && validation != null)
				{
					validation.ValidationRules.ForEach(rule => rule.Validate(values, messages));
				}
			}
			if(messages.Count > 0)
			{
				throw new MessageException(string.Join("\n", messages));
			}
			return method.Invoke(Activator.CreateInstance(pageType), arguments);
		}

		/// <summary>
		/// Arguments by parameter name from a JSON object in the body, or else classes filled from form fields and files.
		/// </summary>
		static object[] ReadArguments(HttpContext context, ParameterInfo[] parameters)
		{
			HttpRequest request = context.Request;
			IDictionary<string, object> json = null;
			if(!request.ContentType.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase))
			{
				string body = new StreamReader(request.InputStream, request.ContentEncoding).ReadToEnd();
				if(body.TrimStart().StartsWith("{"))
				{
					json = (IDictionary<string, object>)JsonValues.Parse(body);
				}
			}
			object[] arguments = new object[parameters.Length];
			for(int i = 0; i < parameters.Length; i++)
			{
				Type type = parameters[i].ParameterType;
				string name = parameters[i].Name;
				object value;
				if(json != null)
				{
					json.TryGetValue(name, out value);
				}
				else
				{
					object target = Activator.CreateInstance(type);
					foreach(FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
					{
						field.SetValue(target, JsonValues.ChangeType(ReadFormValue(request, field.Name, field.FieldType), field.FieldType));
					}
					value = target;
				}
				arguments[i] = JsonValues.ChangeType(value, type);
			}
			return arguments;
		}

		static object ReadFormValue(HttpRequest request, string name, Type type)
		{
			return type == typeof(HttpPostedFile) ? (object)request.Files[name] : request.Form[name];
		}

		object GetDataSourceAnswer(HttpContext context, string key)
		{
			HttpRequest request = context.Request;
			object dataSource = GetDataSource(context, key);
			string call = request.QueryString["__call"];
			if(call != null)
			{
				MethodInfo method = dataSource.GetType().GetMethod(call, BindingFlags.Public | BindingFlags.Instance);
				object[] arguments = ReadArguments(context, method.GetParameters());
				IHashObject answer = new HashObject();
				answer["value"] = method.Invoke(dataSource, arguments);
				answer["arguments"] = method.GetParameters().ToDictionary(parameter => parameter.Name, parameter => arguments[parameter.Position]);
				return answer;
			}
			string query = request.QueryString["query"];
			ChartDataSource chart = dataSource as ChartDataSource;
			if(chart != null)
			{
				if(query != null)
				{
					chart.SetQuery((IHashObject)JsonValues.Parse(query));
				}
				return chart.GetData();
			}
			PagerDataSource pager = (PagerDataSource)dataSource;
			if(query != null)
			{
				pager.SetQuery((IHashObject)JsonValues.Parse(query));
			}
			if(request.QueryString["order"] != null)
			{
				pager.SetOrder(request.QueryString["order"]);
			}
			if(request.QueryString["state"] != null)
			{
				((IPagerDataState)pager).SetState(JsonValues.Parse(request.QueryString["state"]));
			}
			int first = int.Parse(request.QueryString["first"] ?? "0");
			int count = int.Parse(request.QueryString["count"] ?? "10");
			return pager.GetData(first, count);
		}

		object GetDataSource(HttpContext context, string key)
		{
			object dataSource = context.Session[GetDataSourceKey(pageType, key)];
			if(dataSource == null)
			{
				throw new MessageException("没有数据源“" + key + "”，请先打开页面");
			}
			return dataSource;
		}

		/// <summary>
		/// All the rows of a pager with its summary, for printing.
		/// </summary>
		object GetReport(HttpContext context, string key)
		{
			PagerDataSource pager = (PagerDataSource)GetDataSource(context, key);
			pager.IsReporting = true;
			pager.Refresh();
			try
			{
				IHashObject report = pager.GetData(0, pager.GetItemCount());
				IHashObject masterFields = new HashObject();
				ReportParams reportParams = new ReportParams();
				if(Settings.ReportInit != null)
				{
					Settings.ReportInit.AddMasterFields(masterFields);
					Settings.ReportInit.SetReportParams(reportParams);
				}
				report["masterFields"] = masterFields;
				report["reportParams"] = reportParams;
				return report;
			}
			finally
			{
				pager.IsReporting = false;
				pager.Refresh();
			}
		}

		void ProcessGridConfig(HttpContext context, string gridId)
		{
			if(context.Request.HttpMethod == "POST")
			{
				string config = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding).ReadToEnd();
				GridConfig.Store.SetGridConfig(pageType, gridId, config);
			}
			context.Response.ContentType = "application/json";
			context.Response.Write(GridConfig.Store.GetGridConfig(pageType, gridId) ?? "null");
		}

		void RenderTag(HttpContext context, Page page, string tag)
		{
			int colon = tag.LastIndexOf(':');
			string prefix = tag.Substring(0, colon);
			string name = tag.Substring(colon + 1);
			List<Type> types;
			page.Context.Tags.TryGetValue(prefix, out types);
			Type type = (types ?? TagLibrary.GetTagTypes(prefix) ?? new List<Type>()).FirstOrDefault(t => t.Name == name);
			if(type == null)
			{
				throw new MessageException("没有标签“" + tag + "”");
			}
			WebControl control = (WebControl)Activator.CreateInstance(type, true);
			control.ID = context.Request.QueryString["ID"];
			control.Page = page;
			context.Response.ContentType = "text/html";
			control.RenderTag(new Galbenia.Web.Script.UI.HtmlTextWriter(context.Response.Output));
			foreach(string include in page.Context.ScriptIncludes)
			{
				context.Response.Write("<script src=\"" + page.Context.PageInfo.GetWebResourceUrl(include) + "\"></script>");
			}
		}

		static void WriteJson(HttpContext context, object value)
		{
			context.Response.ContentType = "application/json";
			context.Response.Write(JsonConvert.SerializeObject(value));
		}
	}

	/// <summary>
	/// JSON values as the framework hands them on: objects as HashObject, arrays as object[],
	/// integers as int where they fit (else long), fractions as decimal.
	/// </summary>
	static class JsonValues
	{
		internal static object Parse(string json)
		{
			if(json == null)
			{
				return null;
			}
			using(JsonTextReader reader = new JsonTextReader(new StringReader(json)))
			{
				reader.DateParseHandling = DateParseHandling.None;
				reader.FloatParseHandling = FloatParseHandling.Decimal;
				return FromToken(JToken.ReadFrom(reader));
			}
		}

		static object FromToken(JToken token)
		{
			switch(token.Type)
			{
				case JTokenType.Object:
					HashObject values = new HashObject();
					foreach(JProperty property in ((JObject)token).Properties())
					{
						values[property.Name] = FromToken(property.Value);
					}
					return values;
				case JTokenType.Array:
					return token.Select(FromToken).ToArray();
				case JTokenType.Integer:
					long value = token.Value<long>();
					return value >= int.MinValue && value <= int.MaxValue ? (object)(int)value : value;
				default:
					return ((JValue)token).Value;
			}
		}

		internal static object ChangeType(object value, Type type)
		{
			if(value == null)
			{
				return type.IsValueType ? Activator.CreateInstance(type) : null;
			}
			if(type.IsInstanceOfType(value))
			{
				return value;
			}
			object[] array = value as object[];
			if(type == typeof(HashObjectList) && array != null)
			{
				HashObjectList list = new HashObjectList();
				list.AddRange(array.Cast<IHashObject>());
				return list;
			}
			IDictionary<string, object> values = value as IDictionary<string, object>;
			if(values != null)
			{
				return Populate(Activator.CreateInstance(type), values);
			}
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Sets the public fields of the object that the values name.
		/// </summary>
		internal static object Populate(object target, IDictionary<string, object> values)
		{
			foreach(KeyValuePair<string, object> entry in values)
			{
				FieldInfo field = target.GetType().GetField(entry.Key, BindingFlags.Public | BindingFlags.Instance);
				if(field != null)
				{
					field.SetValue(target, ChangeType(entry.Value, field.FieldType));
				}
			}
			return target;
		}

		/// <summary>
		/// Populates the object and checks it with the validators of its fields.
		/// </summary>
		internal static T PopulateChecked<T>(T target, IDictionary<string, object> values)
		{
			Populate(target, values);
			List<string> messages = new List<string>();
			ValidationRule.ValidateMembers(target, messages);
			if(messages.Count > 0)
			{
				throw new MessageException(string.Join("\n", messages));
			}
			return target;
		}
	}
}
