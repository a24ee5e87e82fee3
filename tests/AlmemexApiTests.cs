/*
 * Tests the Almemex REST adapter against an in-process AlmemexApiServer on a free port (port 0),
 * holding the credentials the tests log in with. xUnit builds a new instance for each test, so
 * each test gets its own started server, and Dispose stops it. A login yields a token or an AUTH
 * error, and importing rows needs that token. A non-OK HTTP reply and a closed port both come back
 * as exceptions inside the response instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using AlmemexApi;
using TaltaDex;
using Xunit;

namespace Wellenor.Tests
{
	public class AlmemexApiTests : IDisposable
	{
		readonly AlmemexApiServer server = new AlmemexApiServer (0, "acme:anna:secret");
		readonly AlmemexApiRestAdapter adapter;

		public AlmemexApiTests ()
		{
			server.Start ();
			adapter = new AlmemexApiRestAdapter (server.url, 5000);
		}

		public void Dispose ()
		{
			server.Stop ();
		}

		/// <summary>
		/// Two rows of one order head. SendsPickingRowsWithTheToken checks that the server keeps
		/// them in this order and reads quantity 5 back.
		/// </summary>
		static List<Picking_order_row> twoRows ()
		{
			return new List<Picking_order_row> {
				new Picking_order_row { id = 1, order_head_id = "H1", id_internal = "A-100", quantity = 3 },
				new Picking_order_row { id = 2, order_head_id = "H1", id_internal = "B-200", quantity = 5 },
			};
		}

		[Fact]
		public void LogsInAndRefusesWrongCredentials ()
		{
			AlmemexApiLoginResponse good = adapter.Login (new AlmemexApiLoginRequest ("acme", "anna", "secret"));
			Assert.False (good.hasResExceptions ());
			Assert.False (String.IsNullOrEmpty (good.token));

			AlmemexApiLoginResponse bad = adapter.Login (new AlmemexApiLoginRequest ("acme", "anna", "wrong"));
			Assert.True (bad.hasResExceptions ());
			Assert.Null (bad.token);
			Assert.Equal ("AUTH", bad.getFirstResException ().id);
			Assert.Equal (ExceptionRes.TypeError, bad.getFirstResException ().type);
		}

		[Fact]
		public void SendsPickingRowsWithTheToken ()
		{
			String token = adapter.Login (new AlmemexApiLoginRequest ("acme", "anna", "secret")).token;

			AlmemexApiImportPickingRowsResponse sent = adapter.SendRows (AlmemexApiImportPickingRowsRequest.CreateWith ("com.acme.picking", token, twoRows ()));
			Assert.False (sent.hasResExceptions ());
			// sqlResult counts the rows stored: 2 for the two rows sent.
			Assert.Equal (2, sent.sqlResult);
			Assert.Equal (new [] { "A-100", "B-200" }, server.getRows ().ConvertAll (r => (String)r ["id_internal"]));
			// The quantity, sent as the int 5, is read back from the server's row as the double
			// 5.0.
			Assert.Equal (5.0, (double)server.getRows () [1] ["quantity"]);

			AlmemexApiImportPickingRowsResponse refused = adapter.SendRows (AlmemexApiImportPickingRowsRequest.CreateWith ("com.acme.picking", "not-a-token", twoRows ()));
			Assert.True (refused.hasResExceptions ());
			Assert.Equal ("TOKEN", refused.getFirstResException ().id);
			// The refused batch stores nothing: sqlResult is 0, and the server still holds only
			// the two rows of the first send.
			Assert.Equal (0, refused.sqlResult);
			Assert.Equal (2, server.getRows ().Count);
		}

		[Fact]
		public void NonOkReplyBecomesAnExceptionWithItsText ()
		{
			// An adapter whose URL has an unknown path: the server answers 404 with its text.
			AlmemexApiLoginResponse response = new AlmemexApiRestAdapter (server.url + "/nowhere", 5000).Login (new AlmemexApiLoginRequest ("acme", "anna", "secret"));
			Assert.True (response.hasResExceptions ());
			Assert.Null (response.token);
			// The 404's status name becomes the exception id and its body the message. Login posts
			// to the adapter URL plus /auth, so the server reports /nowhere/auth.
			Assert.Equal ("NotFound", response.getFirstResException ().id);
			Assert.Contains ("No endpoint /nowhere/auth", response.getFirstResException ().message);
		}

		[Fact]
		public void UnreachableServerBecomesAnException ()
		{
			// Binding port 0 and releasing it at once yields a port that is almost surely closed,
			// so the adapter's connection fails.
			TcpListener probe = new TcpListener (IPAddress.Loopback, 0);
			probe.Start ();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop ();
			AlmemexApiImportPickingRowsResponse response = new AlmemexApiRestAdapter ("http://127.0.0.1:" + port, 5000).SendRows (AlmemexApiImportPickingRowsRequest.CreateWith ("com.acme.picking", "t", twoRows ()));
			Assert.True (response.hasResExceptions ());
			// The WebException of the failed connection is kept as the inner exception of the
			// first response exception instead of being thrown.
			Assert.IsType<WebException> (response.getFirstResException ().InnerException);
		}
	}
}
