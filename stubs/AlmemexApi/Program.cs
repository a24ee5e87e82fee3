// Stand-in for the Almemex API server's program: starts AlmemexApiServer on 127.0.0.1 until Enter.
using System;

namespace AlmemexApi
{
	public static class Program
	{
		/// <summary>Arguments: PORT then one or more accounts as company:username:password.</summary>
		public static int Main(String[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: AlmemexApi.exe PORT company:username:password [...]");
				return 2;
			}
			String[] accounts = new String[args.Length - 1];
			Array.Copy(args, 1, accounts, 0, accounts.Length);
			AlmemexApiServer server = new AlmemexApiServer(int.Parse(args[0]), accounts);
			server.Start();
			Console.WriteLine("Almemex API stand-in listening on " + server.url + " (Enter stops it)");
			if (Console.ReadLine() == null)
			{
				// No console (started in the background): serve until killed.
				System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
			}
			server.Stop();
			return 0;
		}
	}
}
