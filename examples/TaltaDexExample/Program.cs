using System;

namespace TaltaDexExample
{
	/// <summary>The TaltaDex library's example: each part prints what it did.</summary>
	public static class Program
	{
		public static int Main (string [] args)
		{
			DataLayerExample.Run (args.Length > 0 ? args [0] : System.IO.Path.Combine (System.IO.Path.GetTempPath (), "TaltaDexExample"));
			AlmemexExample.Run ();
			return 0;
		}
	}
}
