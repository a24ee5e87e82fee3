using System;

namespace TaltaDexExample
{
	/// <summary>The TaltaDex library's example: each part prints what it did.</summary>
	public static class Program
	{
		public static int Main (string [] args)
		{
			AlmemexExample.Run ();
			return 0;
		}
	}
}
