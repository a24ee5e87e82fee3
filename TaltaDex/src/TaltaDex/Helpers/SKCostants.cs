/*
 * Captures Android environment values once at startup and exposes them as static properties.
 * initSharedInstance must run with the main Activity before DocumentsPath, CachePath, AppName,
 * AppVersion or UserAgent hold anything but their defaults. GUID is resolved lazily through
 * SKProperties, whose store file is placed under DocumentsPath, so the first GUID read has to come
 * after initialization.
 */
using System;
using Android.Content;
using Android.Content.PM;
using Android.Webkit;
using Android.Locations;
using Android.App;
using Java.IO;

namespace TaltaDex.Helpers
{
	// android constants
	public class SKCostants
	{
		protected static string docPath = "";
		protected static string cachePath = "";
		protected static string guid = null;

		public static string GUID {
			get {
				// Cached after the first read. A GUID missing from the property store is generated
				// and saved at once (save true), so later launches return the same value while the
				// store file persists.
				if (guid == null) {
					guid = SKProperties.GetValue("AppGUID",null);
					if (guid == null) {
						guid = Guid.NewGuid().ToString();
						SKProperties.SetValue("AppGUID",guid,null,true);
					}
				}
				return guid;
			}
		}

		public static string Device { get; protected set; }
		public static string SystemVersion { get; protected set; }
		public static string AppName { get; protected set; }
		public static string AppVersion { get; protected set; }
		public static string PackageName { get; protected set; }

		public static string UserAgent { get; protected set; } = "";

		protected static void androidCostantsInit(Activity mainActivity) {
			// With a null activity, only Device and SystemVersion are set below and both paths
			// stay empty strings.
			if (mainActivity != null) {
				Java.IO.File android_docDir = null;
				android_docDir = mainActivity.FilesDir;
				if (android_docDir != null) {
					docPath = android_docDir.AbsolutePath;
				}
				
				android_docDir = mainActivity.CacheDir;
				if (android_docDir != null) {
					cachePath = android_docDir.AbsolutePath;
				}

				try {
					string agent = WebSettings.GetDefaultUserAgent (mainActivity);
					if(agent != null) UserAgent = agent;
				} catch (Exception) {
				}


				PackageName = mainActivity.PackageName;
				var pinfo = mainActivity.PackageManager.GetPackageInfo(mainActivity.PackageName, 0);
				AppVersion = pinfo.VersionName;
				// A zero LabelRes skips the resource lookup and leaves AppName null, so the
				// package name is used below.
				if (mainActivity.ApplicationInfo.LabelRes != 0) {
					AppName = mainActivity.GetString(mainActivity.ApplicationInfo.LabelRes);
				}

				if (AppName == null){
					AppName = pinfo.PackageName;
				}
			}
			// Costant RO properties
			Device = Android.OS.Build.Model;
			SystemVersion = Android.OS.Build.VERSION.Release;
		}

		public static void initSharedInstance(object initObject) {
			try {
				// A non-Activity argument fails the cast. That failure, and any later one, is only
				// logged, so properties not yet reached keep their defaults.
				androidCostantsInit((Activity)initObject);
			}
			catch (Exception e) {
				SKLog.log(e);
			}
		}

		public static string DocumentsPath { 
			get { 
				return docPath;
			} 
		}
		public static string CachePath { 
			get { 
				return cachePath;
			} 
		}

		public static bool copyFileFromResource(string resourcePath, string destPath) {
			try {
				// File.Create truncates an existing destination. Any failure, such as a missing
				// asset or an unwritable path, is logged and returns false.
				using (var input = Application.Context.Assets.Open (resourcePath))
				using (var dst = System.IO.File.Create(destPath))
					input.CopyTo(dst);
				return true;
			}
			catch (Exception e) {
				SKLog.log(e);
			}
			return false;
		}
	}


}
