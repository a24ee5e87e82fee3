using System;
using System.Collections.Generic;
using AlmemexApi;
using TaltaDex;

namespace TaltaDexExample
{
	/// <summary>Almemex API client: logs in and sends two picking rows to the stand-in server.</summary>
	public static class AlmemexExample
	{
		public static void Run ()
		{
			AlmemexApiServer server = new AlmemexApiServer (0, "acme:anna:secret");
			server.Start ();
			try {
				AlmemexApiRestAdapter adapter = new AlmemexApiRestAdapter (server.url, 5000);

				// The error is read from the response, so Login must return one for a wrong
				// password rather than throw.
				AlmemexApiLoginResponse wrong = adapter.Login (new AlmemexApiLoginRequest ("acme", "anna", "wrong"));
				Console.WriteLine ("Almemex login with a wrong password: " + wrong.getFirstResException ().message);

				AlmemexApiLoginResponse login = adapter.Login (new AlmemexApiLoginRequest ("acme", "anna", "secret"));
				Console.WriteLine ("Almemex login: token " + login.token);

				List<Picking_order_row> rows = new List<Picking_order_row> {
					new Picking_order_row { id = 1, order_head_id = "H1", id_internal = "A-100", quantity = 3, description = "Shelf" },
					new Picking_order_row { id = 2, order_head_id = "H1", id_internal = "B-200", quantity = 5, description = "Bracket" },
				};
				// Rows go with the token of the successful login; sqlResult counts imported rows,
				// and getRows what the server now holds.
				AlmemexApiImportPickingRowsResponse sent = adapter.SendRows (AlmemexApiImportPickingRowsRequest.CreateWith ("com.acme.picking", login.token, rows));
				Console.WriteLine (sent.hasResExceptions ()
					? "Almemex send rows failed: " + sent.getFirstResException ().message
					: "Almemex send rows: " + sent.sqlResult + " rows imported, the server holds " + server.getRows ().Count);
			} finally {
				// Stopped in finally so that a failed call does not leave the server running.
				server.Stop ();
			}
		}
	}
}
