// Stand-in only: the device program's entry: starts the app, then runs the commands read from
// standard input.  Usage: Device.exe <app assembly> [--phone]
using System;

namespace Android.Host
{
	static class Program
	{
		static int Main (string [] args)
		{
			if (args.Length == 0) {
				Console.WriteLine ("usage: Device.exe <app assembly> [--phone]");
				return 2;
			}
			var device = Device.Start (args [0], Array.IndexOf (args, "--phone") >= 0);
			Console.WriteLine (device.Started);
			string line;
			while ((line = Console.ReadLine ()) != null) {
				if (line.Trim () == "quit") break;
				Console.WriteLine (device.Run (line));
				if (device.Closed) break;
			}
			return 0;
		}
	}
}
