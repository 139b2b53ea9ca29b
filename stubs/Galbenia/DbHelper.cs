// Stand-in for the Galbenia page framework: database access on MariaDB (MySqlConnector) or,
// for an Npgsql-style connection string ("Host="), on PostgreSQL (Npgsql).
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Galbenia.Logging;
using MySqlConnector;
using Npgsql;

namespace Galbenia.Web.Script
{
	public class DbHelper : IDisposable
	{
		const string ContextKey = "Galbenia.DbHelper";
		static long lastCuid = DateTime.UtcNow.Ticks;

		readonly DbConnection connection;
		readonly DbCommand command;

		public DbHelper(string connectionString)
		{
			if(connectionString.IndexOf("Host=", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				connection = new NpgsqlConnection(connectionString);
			}
			else
			{
				// OldSyntax (@ parameters) is an option of the old MySQL client; MySqlConnector refuses it
				// and always takes @ parameters.
				connection = new MySqlConnection(Regex.Replace(connectionString, @"(^|;)\s*OldSyntax\s*=[^;]*", "", RegexOptions.IgnoreCase));
			}
			command = connection.CreateCommand();
		}

		/// <summary>
		/// The helper of the current request, made by Settings.DbHelperCreator and disposed when the
		/// request ends.
		/// </summary>
		public static DbHelper GetContextDbHelper()
		{
			HttpContext context = HttpContext.Current;
			DbHelper helper = (DbHelper)context.Items[ContextKey];
			if(helper == null)
			{
				helper = Settings.DbHelperCreator.CreateDbHelper();
				context.Items[ContextKey] = helper;
			}
			return helper;
		}

		internal static void DisposeContextDbHelper(HttpContext context)
		{
			DbHelper helper = (DbHelper)context.Items[ContextKey];
			if(helper != null)
			{
				helper.Dispose();
			}
		}

		public static ulong NewCuid()
		{
			return (ulong)Interlocked.Increment(ref lastCuid);
		}

		public static ulong ParseCuid(object value)
		{
			return Convert.ToUInt64(value);
		}

		public int CommandTimeout
		{
			get { return command.CommandTimeout; }
			set { command.CommandTimeout = value; }
		}

		/// <summary>
		/// Adds a parameter named @name to the next statement only.
		/// </summary>
		public void AddParameter(string name, object value)
		{
			DbParameter parameter = command.CreateParameter();
			parameter.ParameterName = "@" + name;
			parameter.Value = value ?? DBNull.Value;
			command.Parameters.Add(parameter);
		}

		public int ExecuteNonQuerySQL(string sql)
		{
			return Execute(sql, () => command.ExecuteNonQuery());
		}

		public object ExecuteScalerSQL(string sql)
		{
			return Execute(sql, () => command.ExecuteScalar());
		}

		public int ExecuteIntSQL(string sql)
		{
			return Convert.ToInt32(ExecuteScalerSQL(sql));
		}

		public DataTable ExecuteSQL(string sql)
		{
			return Execute(sql, () =>
			{
				DataTable table = new DataTable();
				using(DbDataReader reader = command.ExecuteReader())
				{
					table.Load(reader);
				}
				return table;
			});
		}

		public DataRow ExecuteSingleRowSQL(string sql)
		{
			return ExecuteFirstRowSQL(sql);
		}

		public DataRow ExecuteFirstRowSQL(string sql)
		{
			DataTable table = ExecuteSQL(sql);
			return table.Rows.Count > 0 ? table.Rows[0] : null;
		}

		public IHashObject SelectSingleRow(string sql)
		{
			DataTable table = ExecuteSQL(sql);
			return table.Rows.Count > 0 ? ToHashObject(table.Rows[0]) : null;
		}

		public void DropTable(string name)
		{
			ExecuteNonQuerySQL("drop table if exists " + name);
		}

		T Execute<T>(string sql, Func<T> run)
		{
			HttpContext context = HttpContext.Current;
			if(context != null && context.Session != null && context.Session["__DebugSql"] != null)
			{
				Log.Info("SQL " + sql);
			}
			try
			{
				if(connection.State != ConnectionState.Open)
				{
					connection.Open();
				}
				command.CommandText = sql;
				return run();
			}
			finally
			{
				command.Parameters.Clear();
			}
		}

		public void Dispose()
		{
			command.Dispose();
			connection.Dispose();
		}

		internal static IHashObject ToHashObject(DataRow row)
		{
			HashObject result = new HashObject();
			foreach(DataColumn column in row.Table.Columns)
			{
				object value = row[column];
				result[column.ColumnName] = value == DBNull.Value ? null : value;
			}
			return result;
		}

		internal static HashObjectList ToList(DataTable table, int first, int count)
		{
			HashObjectList result = new HashObjectList();
			for(int i = first; i < Math.Min(table.Rows.Count, first + count); i++)
			{
				result.Add(ToHashObject(table.Rows[i]));
			}
			return result;
		}
	}
}

namespace Galbenia.Data
{
	public static class SqlHelper
	{
		public static string GetQuotedStr(string value)
		{
			return "'" + value.Replace("'", "''") + "'";
		}
	}
}
