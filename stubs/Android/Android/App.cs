// Stand-in for Xamarin's Android.App (Mono.Android): activities, the application, dialogs.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public Android.Content.PM.LaunchMode LaunchMode { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class ApplicationAttribute : Attribute
	{
		public string Label { get; set; }
	}

	public class Application : ContextWrapper
	{
		static Context context;

		/// <summary>The process's application context.</summary>
		public static Context Context {
			get { return context ?? (context = new Application ()); }
		}
	}

	public class Activity : ContextWrapper
	{
		public Intent Intent { get; set; } = new Intent ();

		public virtual IWindowManager WindowManager { get; } = new WindowManagerImpl ();

		public virtual void RunOnUiThread (Action action)
		{
			action ();
		}

		public virtual void OnBackPressed ()
		{
			Finish ();
		}

		public bool IsFinishing { get; protected set; }

		public virtual void Finish ()
		{
			IsFinishing = true;
		}

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnNewIntent (Intent intent) { }
		protected virtual void OnStart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnUserLeaveHint () { }
		protected virtual void OnSaveInstanceState (Bundle outState) { }
		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }
	}

	public class Dialog : Java.Lang.Object
	{
		/// <summary>The dialogs on screen, oldest first.</summary>
		public static readonly List<Dialog> Showing = new List<Dialog> ();

		public Dialog (Context context) { Context = context; }
		public Context Context { get; }
		public bool IsShowing { get; private set; }

		public virtual void Show ()
		{
			if (!IsShowing) {
				IsShowing = true;
				Showing.Add (this);
			}
		}

		public virtual void Dismiss ()
		{
			IsShowing = false;
			Showing.Remove (this);
		}
	}

	public class AlertDialog : Dialog
	{
		public AlertDialog (Context context) : base (context) { }

		public string Title { get; set; }
		public string Message { get; set; }

		/// <summary>Button texts and their actions, by DialogButtonType.</summary>
		public readonly Dictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> Buttons = new Dictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> ();

		/// <summary>Taps the button: dismisses the dialog, then runs its action.</summary>
		public void Click (int which)
		{
			var button = Buttons [which];
			Dismiss ();
			if (button.Value != null) button.Value (this, new DialogClickEventArgs (which));
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog;

			public Builder (Context context) { dialog = new AlertDialog (context); }

			public Builder SetTitle (string title) { dialog.Title = title; return this; }
			public Builder SetMessage (string message) { dialog.Message = message; return this; }

			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.Buttons [(int)DialogButtonType.Neutral] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>> (text, handler);
				return this;
			}

			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.Buttons [(int)DialogButtonType.Positive] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>> (text, handler);
				return this;
			}

			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.Buttons [(int)DialogButtonType.Negative] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>> (text, handler);
				return this;
			}

			public AlertDialog Create () { return dialog; }

			public AlertDialog Show ()
			{
				dialog.Show ();
				return dialog;
			}
		}
	}
}

namespace Android.Content
{
	public enum DialogButtonType
	{
		Negative = -2,
		Neutral = -3,
		Positive = -1
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (int which) { Which = which; }
		public int Which { get; }
	}
}

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public bool ContainsKey (string key) { return values.ContainsKey (key); }
		public void PutString (string key, string value) { values [key] = value; }
		public void PutInt (string key, int value) { values [key] = value; }
		public void PutBoolean (string key, bool value) { values [key] = value; }
		public void PutBundle (string key, Bundle value) { values [key] = value; }
		public string GetString (string key) { object v; return values.TryGetValue (key, out v) ? v as string : null; }
		public int GetInt (string key, int defaultValue = 0) { object v; return values.TryGetValue (key, out v) && v is int ? (int)v : defaultValue; }
		public bool GetBoolean (string key, bool defaultValue = false) { object v; return values.TryGetValue (key, out v) && v is bool ? (bool)v : defaultValue; }
		public Bundle GetBundle (string key) { object v; return values.TryGetValue (key, out v) ? v as Bundle : null; }
		public ICollection<string> KeySet () { return values.Keys; }
	}

	public static class Build
	{
		public static string Model { get { return HostEnvironment.IsPhone ? "Host Phone" : "Host Tablet"; } }
		public static string Manufacturer { get; } = "Host";

		public static class VERSION
		{
			public static string Release { get; } = "7.0";
			public static int SdkInt { get; } = 24;
		}
	}

	public static class Process
	{
		public static int MyPid () { return System.Diagnostics.Process.GetCurrentProcess ().Id; }

		/// <summary>Ends the app's process: the host exits.</summary>
		public static void KillProcess (int pid) { Environment.Exit (0); }
	}
}
