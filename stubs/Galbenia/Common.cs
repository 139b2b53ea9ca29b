// Stand-in for the Galbenia page framework: application hooks, web method attribute, logging.
using System;
using System.Diagnostics;
using System.Web.Hosting;
using Galbenia.Web.Script;

namespace Galbenia.Web.Common
{
	public interface IReportInit
	{
		void AddMasterFields(IHashObject fields);
		void SetReportParams(ReportParams reportParams);
	}

	public interface IDbHelperCreator
	{
		DbHelper CreateDbHelper();
	}

	public class ReportParams
	{
		public bool QuickPrint { get; set; }
	}

	public static class WebUtils
	{
		/// <summary>
		/// The host here (Mono) restarts the application only for changes to bin/, App_Code and the
		/// config files, so there is no data-directory watch to stop.
		/// </summary>
		public static void StopMonitorDataDirs()
		{
		}

		public static void LogApplicationEnd()
		{
			Galbenia.Logging.Log.Info("Application end: " + HostingEnvironment.ShutdownReason);
		}
	}
}

namespace Galbenia.Web.Ajax
{
	[AttributeUsage(AttributeTargets.Method)]
	public class WebMethodAttribute : Attribute
	{
		/// <summary>
		/// The call reads the session without locking it.
		/// </summary>
		public bool ReadOnlySession { get; set; }
	}

	/// <summary>
	/// A failure whose message is meant for the user.
	/// </summary>
	public class MessageException : Exception
	{
		public MessageException(string message)
			: base(message)
		{
		}
	}
}

namespace Galbenia.Logging
{
	public static class Log
	{
		public static void Info(string message)
		{
			Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " INFO " + message);
		}
	}
}

// Namespaces that the site's files import without using a type of their own from them.
namespace Galbenia.Ajax { static class NamespaceMarker { } }
namespace Galbenia.Core { static class NamespaceMarker { } }
namespace Galbenia.Test { static class NamespaceMarker { } }
namespace Galbenia.Web.Flash { static class NamespaceMarker { } }
namespace Galbenia.Web.Script.Core { static class NamespaceMarker { } }
namespace Galbenia.Web.Script.UI.Form { static class NamespaceMarker { } }
