// Stand-in for the Almemex API server: answers the two endpoints TaltaDex's AlmemexApiRestAdapter
// calls. /auth checks company, username and password against the accounts given at start and
// answers a token; /execute checks the token, decodes the base64 command and runs it
// (importPickingRows: keeps the rows and answers their count in sqlResult). Failures are
// answered as an "exception" entry, as the client's SKJsonApiResponse reads them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AlmemexApi
{
	public class AlmemexApiServer
	{
		public int port { get; private set; }
		/// <summary>Base URL to give the client, e.g. "http://127.0.0.1:8123".</summary>
		public String url { get { return "http://127.0.0.1:" + port; } }

		readonly HashSet<String> accounts = new HashSet<String>();
		readonly Dictionary<String, String> tokens = new Dictionary<String, String>();
		readonly List<JObject> rows = new List<JObject>();
		HttpListener listener;
		Thread thread;

		/// <summary>Each account is "company:username:password"; port 0 takes a free port.</summary>
		public AlmemexApiServer(int port, params String[] accounts)
		{
			this.port = port;
			foreach (String account in accounts)
			{
				this.accounts.Add(account);
			}
		}

		/// <summary>The picking rows imported so far, as the JSON objects they came in.</summary>
		public List<JObject> getRows()
		{
			lock (rows)
			{
				return new List<JObject>(rows);
			}
		}

		public void Start()
		{
			if (port == 0)
			{
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			listener = new HttpListener();
			listener.Prefixes.Add(url + "/");
			listener.Start();
			thread = new Thread(serve) { IsBackground = true };
			thread.Start();
		}

		public void Stop()
		{
			listener.Close();
			thread.Join();
		}

		void serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				String body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
				String path = context.Request.Url.AbsolutePath.TrimEnd('/');
				JObject reply;
				int status = 200;
				try
				{
					JObject request = JObject.Parse(body);
					if (path == "/auth")
					{
						reply = auth(request);
					}
					else if (path == "/execute")
					{
						reply = execute(request);
					}
					else
					{
						status = 404;
						reply = exception("NOT_FOUND", "No endpoint " + path);
					}
				}
				catch (Exception ex)
				{
					status = 400;
					reply = exception("BAD_REQUEST", ex.Message);
				}
				byte[] data = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
				context.Response.StatusCode = status;
				context.Response.ContentType = "application/json";
				context.Response.ContentLength64 = data.Length;
				context.Response.OutputStream.Write(data, 0, data.Length);
				context.Response.Close();
			}
		}

		JObject auth(JObject request)
		{
			String account = String.Format("{0}:{1}:{2}", request.Value<String>("company"), request.Value<String>("username"), request.Value<String>("password"));
			if (!accounts.Contains(account))
			{
				return exception("AUTH", "Wrong company, username or password");
			}
			String token = Guid.NewGuid().ToString("N");
			lock (tokens)
			{
				tokens[token] = account;
			}
			return new JObject { ["token"] = token, ["sqlResult"] = 0 };
		}

		JObject execute(JObject request)
		{
			String token = request.Value<String>("token") ?? "";
			lock (tokens)
			{
				if (!tokens.ContainsKey(token))
				{
					return exception("TOKEN", "Unknown or expired token");
				}
			}
			String json = Encoding.UTF8.GetString(Convert.FromBase64String(request.Value<String>("cmdRequestContentBase64") ?? ""));
			JObject command = JObject.Parse(json);
			if (command.Value<String>("method") != "importPickingRows")
			{
				return exception("METHOD", "Unknown method " + command.Value<String>("method") + " in " + request.Value<String>("cmdRequestName"));
			}
			JArray imported = command["pickingapp_order_rows"] as JArray ?? new JArray();
			lock (rows)
			{
				foreach (JToken row in imported)
				{
					rows.Add((JObject)row);
				}
			}
			return new JObject { ["sqlResult"] = imported.Count };
		}

		static JObject exception(String id, String message)
		{
			return new JObject { ["exception"] = new JObject { ["type"] = "ERROR", ["id"] = id, ["message"] = message, ["from"] = "AlmemexApi" } };
		}
	}
}
