// Stand-in only: the settings of the host (Android device) that these machines lack.
// The device program and the tests set them; the other stand-in files read them.
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Threading;

namespace Android.Host
{
	public static class HostEnvironment
	{
		/// <summary>Folder that holds the app's Assets/ and Resources/.</summary>
		public static string AppDirectory { get; set; } = AppDomain.CurrentDomain.BaseDirectory;

		/// <summary>Folder of the app's private files and cache.</summary>
		public static string DataDirectory { get; set; } = Path.Combine (Path.GetTempPath (), "android-host");

		public static string PackageName { get; set; } = "app";

		public static string VersionName { get; set; } = "1.0";

		/// <summary>The app's generated Resource class, for ids and names.</summary>
		public static Type ResourceType { get; set; }

		/// <summary>A phone (360x640 dp) or a tablet (1280x800 dp, landscape).</summary>
		public static bool IsPhone { get; set; }

		public static bool IsLandscape { get; set; } = true;

		public static float Density { get; set; } = 1.5f;

		public static bool NetworkConnected { get; set; } = true;

		public static int ScreenWidthDp { get { var s = IsPhone ? new [] { 360, 640 } : new [] { 800, 1280 }; return IsLandscape ? s [1] : s [0]; } }
		public static int ScreenHeightDp { get { var s = IsPhone ? new [] { 360, 640 } : new [] { 800, 1280 }; return IsLandscape ? s [0] : s [1]; } }
		public static int ScreenWidthPx { get { return (int)(ScreenWidthDp * Density); } }
		public static int ScreenHeightPx { get { return (int)(ScreenHeightDp * Density); } }
		public static int SmallestWidthDp { get { return Math.Min (ScreenWidthDp, ScreenHeightDp); } }

		/// <summary>Whether a resource folder qualifier list (as in values-sw600dp-land) fits this screen.</summary>
		public static bool QualifiersHold (string folderName)
		{
			var parts = folderName.Split ('-');
			for (int i = 1; i < parts.Length; i++) {
				string q = parts [i];
				if (q == "land" && !IsLandscape) return false;
				if (q == "port" && IsLandscape) return false;
				if (q.StartsWith ("sw") && q.EndsWith ("dp") && SmallestWidthDp < int.Parse (q.Substring (2, q.Length - 4))) return false;
			}
			return true;
		}
	}
}

namespace Android.Host
{
	/// <summary>The one UI thread: work posted from anywhere runs when the host pumps it.</summary>
	public static class UiThread
	{
		static readonly object sync = new object ();
		static readonly List<KeyValuePair<DateTime, Action>> queue = new List<KeyValuePair<DateTime, Action>> ();

		/// <summary>The thread the host pumps from (the first to start an activity).</summary>
		public static Thread Thread { get; set; }

		public static bool IsCurrent { get { return Thread == null || Thread == Thread.CurrentThread; } }

		/// <summary>Called after each batch of work: the layout pass.</summary>
		public static event Action Idle;

		public static void Post (Action action, long delayMillis = 0)
		{
			lock (sync) queue.Add (new KeyValuePair<DateTime, Action> (DateTime.UtcNow.AddMilliseconds (delayMillis), action));
		}

		public static void Remove (Action action)
		{
			lock (sync) queue.RemoveAll (p => p.Value == action);
		}

		/// <summary>Runs the work that is due, then lays the screen out; returns how many items ran.</summary>
		public static int RunDue ()
		{
			int n = 0;
			for (int round = 0; round < 1000; round++) {
				Action next = null;
				lock (sync) {
					int i = queue.FindIndex (p => p.Key <= DateTime.UtcNow);
					if (i >= 0) { next = queue [i].Value; queue.RemoveAt (i); }
				}
				if (next == null) break;
				next ();
				n++;
			}
			if (Idle != null) Idle ();
			return n;
		}

		/// <summary>Pumps for the given time, letting timers and delayed work run.</summary>
		public static void Wait (int millis)
		{
			var end = DateTime.UtcNow.AddMilliseconds (millis);
			do {
				RunDue ();
				Thread.Sleep (10);
			} while (DateTime.UtcNow < end);
			RunDue ();
		}
	}
}
