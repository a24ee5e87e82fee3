using System;
using System.IO;
using TaltaDex;

namespace TaltaDexExample
{
	/// <summary>
	/// The data layer part of the example: opens a SQLite file through the app bootstrap, creates
	/// the dms_documents table, inserts three documents and lists them, all through the facade.
	/// </summary>
	public static class DataLayerExample
	{
		public static void Run (string dbFolder)
		{
			Directory.CreateDirectory (dbFolder);
			var settings = new SKAppSettings { dbBasePath = dbFolder, cmsDbName = "TaltaDexExample.db" };
			// Removing the old file first gives each run an empty database, so the create below
			// does not meet an existing table.
			File.Delete (Path.Combine (dbFolder, settings.cmsDbName));
			var app = SKAppSingletonBase.initSharedInstance (settings);
			Console.WriteLine ("Opened " + Path.Combine (dbFolder, settings.cmsDbName));

			Send (app, new Dms_documents_Request (), SKRequestBase.create);
			Console.WriteLine ("Created table dms_documents");

			foreach (var title in new [] { "Price list", "Catalogue", "Manual" }) {
				var insert = new Dms_documents_Request ();
				insert.getItemTable ().title = title;
				insert.getItemTable ().doc_abstract = title + " 2024";
				insert.getItemTable ().issue_date = new DateTime (2024, 1, 31);
				// No id is set on the request; the printed id comes from the item the insert
				// response returns.
				var inserted = ((Dms_documents_Response)Send (app, insert, SKRequestBase.insert)).getItemTable ();
				Console.WriteLine ("Inserted document " + inserted.id + ": " + inserted.title);
			}

			var list = new Dms_documents_Request ();
			// [tb:dms_documents] is the table placeholder, so this orders by the title column.
			list.getSqlOptions ().sqlOrderBy = "[tb:dms_documents]title";
			Console.WriteLine ("Documents by title:");
			foreach (var doc in ((Dms_documents_Response)Send (app, list, SKRequestBase.getList)).getItemList ())
				Console.WriteLine ("  " + doc.id + "  " + doc.title + " (" + doc.doc_abstract + ", " + doc.issue_date.Value.ToString ("yyyy-MM-dd") + ")");
		}

		static SKResponseInterface Send (SKAppSingletonInterface app, SKRequestInterface request, string method)
		{
			request.setMethod (method);
			request.setUser (app.getUser ());
			var response = app.GetFacade ().execute (request);
			// Only the first exception is thrown; any others are dropped.
			if (response.getExceptions ().Count > 0)
				throw response.getExceptions () [0];
			return response;
		}
	}
}
