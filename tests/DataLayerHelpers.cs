using System;
using System.Collections.Generic;
using System.IO;
using TaltaDex;
using Xunit;

namespace Wellenor.Tests
{
	/// <summary>
	/// Base of the data-layer tests: each test gets apps on fresh SQLite files in its own temp folder
	/// and sends requests through their facade, as an app does.
	/// </summary>
	public abstract class DataLayerTestBase : IDisposable
	{
		readonly List<string> folders = new List<string> ();

		/// <summary>A new temp folder, removed after the test.</summary>
		protected string NewFolder ()
		{
			var dir = Path.Combine (Path.GetTempPath (), "taltadex-" + Guid.NewGuid ().ToString ("N"));
			Directory.CreateDirectory (dir);
			folders.Add (dir);
			return dir;
		}

		/// <summary>A new app on an empty database (a name of its own in the shared registry); the SQL creates its tables.</summary>
		protected SKAppSingletonBase NewApp (params string [] createSql)
		{
			var dir = NewFolder ();
			var app = new SKAppSingletonBase (new SKAppSettings { dbBasePath = dir, cmsDbName = Path.GetFileName (dir) + ".db" });
			foreach (var sql in createSql)
				app.getUser ().conn.executeUpdate (sql);
			return app;
		}

		/// <summary>Sends the request with the app's user through its facade; the response must carry no exception.</summary>
		protected static T Send<T> (SKAppSingletonInterface app, SKRequestInterface req, string method) where T : SKResponseInterface
		{
			req.setMethod (method);
			req.setUser (app.getUser ());
			var resp = app.GetFacade ().execute (req);
			Assert.Empty (resp.getExceptions ());
			return (T)resp;
		}

		protected static SKSqlOptions Options (string filter = "", string orderBy = "")
		{
			return new SKSqlOptions { sqlFilter = filter, sqlOrderBy = orderBy };
		}

		public void Dispose ()
		{
			foreach (var dir in folders) {
				try { Directory.Delete (dir, true); } catch (IOException) { }
			}
		}
	}
}
