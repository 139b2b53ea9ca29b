/*
 * Turns on SQL debugging for the session, then runs a fixed mix of statements against a freshly
 * created MySQL table test: one insert, three parameterized selects, and an insert into a table
 * that does not exist, whose exception is caught and ignored.
 */
using System;
using Galbenia.Ajax;
using Galbenia.Web.Script;

namespace Galbenia.UITests.Monitor
{
	public class MySqlMonitorTest : Page
	{
		public override void Initialize()
		{
			base.Initialize();
			// Both session values are set before any SQL runs on this page.
			this.Session["ProfileId"] = 1UL;
			this.Session["__DebugSql"] = 1;

			using (DbHelper dbHelper = SysUtils.CreateMySqlDbHelper())
			{
				dbHelper.DropTable("test");
				dbHelper.ExecuteNonQuerySQL("create table test(id bigint unsigned primary key, name varchar(10))");
				dbHelper.ExecuteNonQuerySQL("alter table test add index(name)");

				dbHelper.AddParameter("id", DbHelper.NewCuid());
				dbHelper.AddParameter("name", "n1");
				dbHelper.ExecuteNonQuerySQL("insert into test value(@id, @name)");
				for (int i = 1; i <= 3; i++)
				{
					dbHelper.AddParameter("id", DbHelper.NewCuid());
					dbHelper.AddParameter("name", "n" + i);
					dbHelper.ExecuteSQL("select * from test where id=@id and name=@name");
				}

				try
				{
					dbHelper.ExecuteNonQuerySQL("insert into test_noexists value(2)");
				}
				catch (Exception)
				{
					//不测 MySQL 服务器报错的用法
				}
			}
		}
	}
}
