// Stands in for the HTTP server of the magazine's page images: serves files of a folder by URL path.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PageServer
{
	/// <summary>
	/// HTTP/1.1 GET on 127.0.0.1. Request lines may carry an absolute URI, as proxy requests do
	/// (http_proxy), so the host is ignored and the path picks the file under the folder.
	/// </summary>
	public class PageServer
	{
		TcpListener listener;
		string root;

		public int Port { get; private set; }

		public void Start (string folder, int port)
		{
			root = Path.GetFullPath (folder);
			listener = new TcpListener (IPAddress.Loopback, port);
			listener.Start ();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			new Thread (Accept) { IsBackground = true }.Start ();
		}

		public void Stop ()
		{
			listener?.Stop ();
		}

		void Accept ()
		{
			try {
				while (true) {
					var client = listener.AcceptTcpClient ();
					// A thread per connection: a kept-alive connection waits for its next request,
					// and on pool threads those waits would starve the clients' own requests.
					new Thread (() => Serve (client)) { IsBackground = true }.Start ();
				}
			} catch (Exception) {
				// The listener was stopped.
			}
		}

		void Serve (TcpClient client)
		{
			using (client)
			using (var stream = client.GetStream ()) {
				try {
					var reader = new StreamReader (stream, Encoding.ASCII);
					while (true) {
						string line = reader.ReadLine ();
						if (string.IsNullOrEmpty (line)) return;
						string h;
						while (!string.IsNullOrEmpty (h = reader.ReadLine ())) { }
						string [] parts = line.Split (' ');
						if (parts.Length < 2) return;
						string target = parts [1];
						if (target.StartsWith ("http://") || target.StartsWith ("https://"))
							target = new Uri (target).AbsolutePath;
						string path = Uri.UnescapeDataString (target.Split ('?') [0]).TrimStart ('/');
						string file = Path.GetFullPath (Path.Combine (root, path));
						bool found = parts [0] == "GET" && file.StartsWith (root + Path.DirectorySeparatorChar) && File.Exists (file);
						byte [] body = found ? File.ReadAllBytes (file) : Encoding.ASCII.GetBytes ("Not found\n");
						string head = (found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") + "\r\nContent-Type: " +
							(found && file.EndsWith (".jpg") ? "image/jpeg" : "text/plain") + "\r\nContent-Length: " + body.Length + "\r\n\r\n";
						var bytes = Encoding.ASCII.GetBytes (head);
						stream.Write (bytes, 0, bytes.Length);
						stream.Write (body, 0, body.Length);
					}
				} catch (IOException) {
				}
			}
		}

		/// <summary>PageServer.exe [port [folder]]: port 0 picks a free one; the folder defaults to pages/ beside the exe.</summary>
		public static void Main (string [] args)
		{
			int port = args.Length > 0 ? int.Parse (args [0]) : 0;
			string folder = args.Length > 1 ? args [1] : Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "pages");
			var server = new PageServer ();
			server.Start (folder, port);
			Console.WriteLine (server.Port);
			Thread.Sleep (Timeout.Infinite);
		}
	}
}
