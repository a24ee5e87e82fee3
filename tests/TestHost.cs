/*
 * Prepares the Android host once per test run: it points the host at the Data folder beside the
 * test binaries and a per-run temp data folder, then creates one Activity and passes it to
 * SKCostants.initSharedInstance.
 */
using System;
using System.IO;
using Android.Host;
using TaltaDex.Helpers;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Wellenor.Tests
{
	/// <summary>Points the Android stand-in at the tests' app folder and one data folder for the run.</summary>
	public static class TestHost
	{
		/// <summary>
		/// A new GUID per process gives each run its own data folder.
		/// </summary>
		public static readonly string DataDirectory = Path.Combine (Path.GetTempPath (), "wellenor-tests-" + Guid.NewGuid ().ToString ("N"));
		public static Android.App.Activity Activity { get; private set; }

		public static void Init ()
		{
			// Activity doubles as the done flag, so later calls keep the first setup.
			if (Activity != null) return;
			HostEnvironment.AppDirectory = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "Data");
			HostEnvironment.DataDirectory = DataDirectory;
			HostEnvironment.PackageName = "com.wellenor.tests";
			Activity = new Android.App.Activity ();
			SKCostants.initSharedInstance (Activity);
		}
	}
}
