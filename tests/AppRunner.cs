using System;
using System.IO;

namespace Wellenor.Tests
{
	/// <summary>
	/// The app as the device program runs it, each session in its own application domain (as a
	/// process of its own), with the page server behind http_proxy.
	/// </summary>
	public class AppRunner : MarshalByRefObject, IDisposable
	{
		static PageServer.PageServer pages;
		AppDomain domain;
		AppRunner inside;
		Android.Host.Device device;

		public string Screen { get; private set; }

		/// <summary>Starts the app on a fresh install (no cache, no settings) unless keepData; with
		/// pageServer false the page server is stopped (the next session that wants it starts it).</summary>
		public static AppRunner Start (bool phone = false, bool keepData = false, bool pageServer = true)
		{
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			if (pages == null) {
				pages = new PageServer.PageServer ();
				pages.Start (Path.Combine (bin, "pages"), 0);
				Environment.SetEnvironmentVariable ("http_proxy", "http://127.0.0.1:" + pages.Port);
			}
			if (!pageServer) { pages.Stop (); pages = null; }
			string data = Path.Combine (Path.GetTempPath (), "android-host", "wellenor.droid");
			if (!keepData && Directory.Exists (data)) Directory.Delete (data, true);
			var runner = new AppRunner ();
			runner.domain = AppDomain.CreateDomain ("app", null, new AppDomainSetup { ApplicationBase = bin });
			runner.inside = (AppRunner)runner.domain.CreateInstanceAndUnwrap (typeof (AppRunner).Assembly.FullName, typeof (AppRunner).FullName);
			runner.Screen = runner.inside.StartInside (Path.Combine (bin, "Wellenor.Droid.dll"), phone);
			return runner;
		}

		/// <summary>An Italian device: the app picks its language from the device's.</summary>
		string StartInside (string app, bool phone)
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo ("it-IT");
			device = Android.Host.Device.Start (app, phone);
			return device.Started;
		}

		string RunInside (string command) { return device.Run (command); }

		/// <summary>Runs the device commands in turn; the screen after the last is kept and returned.</summary>
		public string Run (params string [] commands)
		{
			foreach (var c in commands) Screen = inside.RunInside (c);
			return Screen;
		}

		/// <summary>Waits, a quarter second at a time and 30 s at most, until the screen shows what the test waits for.</summary>
		public string WaitFor (Func<string, bool> shown)
		{
			for (var end = DateTime.UtcNow.AddSeconds (30); !shown (Screen) && DateTime.UtcNow < end;) Run ("wait 250");
			return Screen;
		}

		public override object InitializeLifetimeService () { return null; }

		public void Dispose ()
		{
			AppDomain.Unload (domain);
		}
	}
}
