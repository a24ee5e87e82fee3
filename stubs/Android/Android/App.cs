// Stand-in for Xamarin's Android.App (Mono.Android): activities, the application, dialogs.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;
using Android.App;
using System.Linq;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
	}

	public class Application : ContextWrapper
	{
		static Context context;

		/// <summary>The process's application context.</summary>
		public static Context Context {
			get { return context ?? (context = new Application ()); }
		}
	}

	/// <summary>An activity with a real lifecycle; the host keeps them in a stack (Android.Host.Activities).</summary>
	public partial class Activity : ContextThemeWrapper
	{
		public Activity () : base (null, 0) { Window = new Window (this); }

		public Intent Intent { get; set; } = new Intent ();
		public Window Window { get; }
		public virtual IWindowManager WindowManager { get; } = new WindowManagerImpl ();
		public LayoutInflater LayoutInflater { get { return LayoutInflater.From (this); } }
		public bool IsFinishing { get; private set; }
		public bool IsDestroyed { get; private set; }

		/// <summary>0 new, 1 created, 2 started, 3 resumed, -1 destroyed.</summary>
		internal int State;

		ViewGroup Content { get { return (ViewGroup)Window.DecorView; } }

		public virtual void SetContentView (int layoutResID)
		{
			Content.RemoveAllViews ();
			LayoutInflater.Inflate (layoutResID, Content, true);
		}

		public virtual void SetContentView (View view)
		{
			Content.RemoveAllViews ();
			Content.AddView (view, new ViewGroup.LayoutParams (ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
		}

		public View FindViewById (int id) { return Window.DecorView.FindViewById (id); }
		public T FindViewById<T> (int id) where T : View { return FindViewById (id) as T; }

		/// <summary>Runs at once on the UI thread, else queues the work for it.</summary>
		public void RunOnUiThread (Action action)
		{
			if (UiThread.IsCurrent) action (); else UiThread.Post (action);
		}

		public override void StartActivity (Intent intent) { Activities.Start (intent); }

		public virtual void OnBackPressed ()
		{
			Finish ();
		}

		public virtual void Finish ()
		{
			if (IsFinishing) return;
			IsFinishing = true;
			UiThread.Post (() => Activities.Finished (this));
		}

		public override Java.Lang.Object GetSystemService (string name)
		{
			if (name == WindowService) return (Java.Lang.Object)WindowManager;
			return base.GetSystemService (name);
		}

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnNewIntent (Intent intent) { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnUserLeaveHint () { }
		/// <summary>As Android's: the views of the window save their state.</summary>
		protected virtual void OnSaveInstanceState (Bundle outState) { Window.DecorView.SaveHierarchyState (); }
		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }
		public virtual void OnWindowFocusChanged (bool hasFocus) { }

		/// <summary>Host steps of the lifecycle; fragment activities move their fragments along.</summary>
		internal virtual void MoveFragments (int state) { }

		internal void PerformCreate (Bundle saved)
		{
			State = 1;
			MoveFragments (1);
			OnCreate (saved);
		}

		internal void PerformStart ()
		{
			MoveFragments (2);
			MoveFragments (3);
			State = 2;
		}

		internal void PerformResume ()
		{
			OnResume ();
			MoveFragments (4);
			State = 3;
			OnWindowFocusChanged (true);
		}

		internal void PerformUserLeaving () { OnUserLeaveHint (); }

		internal void PerformPause ()
		{
			OnWindowFocusChanged (false);
			MoveFragments (3);
			OnPause ();
			State = 2;
		}

		internal void PerformStop ()
		{
			MoveFragments (2);
			State = 1;
		}

		/// <summary>
		/// Unlike Android's activity, this stub has no OnStart, OnStop or OnDestroy callback for
		/// subclasses. Its start, stop and destroy steps only move the fragments and set the state.
		/// </summary>
		internal void PerformDestroy ()
		{
			MoveFragments (0);
			State = -1;
			IsDestroyed = true;
			foreach (var d in Dialog.Showing.Where (d => d.Context == this).ToList ()) d.Dismiss ();
		}

		internal Bundle PerformSave ()
		{
			var b = new Bundle ();
			OnSaveInstanceState (b);
			return b;
		}
	}

	public class Dialog : Java.Lang.Object
	{
		/// <summary>The dialogs on screen, oldest first.</summary>
		public static readonly List<Dialog> Showing = new List<Dialog> ();

		public Dialog (Context context) { Context = context; Window = new Window (context); }
		public Context Context { get; }
		public Window Window { get; }
		public bool IsShowing { get; private set; }
		public bool Cancelable { get; private set; } = true;

		public void SetContentView (int layoutResID)
		{
			((ViewGroup)Window.DecorView).RemoveAllViews ();
			LayoutInflater.From (Context).Inflate (layoutResID, (ViewGroup)Window.DecorView, true);
		}

		public void SetContentView (View view)
		{
			((ViewGroup)Window.DecorView).RemoveAllViews ();
			((ViewGroup)Window.DecorView).AddView (view);
		}

		public View FindViewById (int id) { return Window.DecorView.FindViewById (id); }
		public T FindViewById<T> (int id) where T : View { return FindViewById (id) as T; }
		public void SetCancelable (bool flag) { Cancelable = flag; }
		/// <summary>
		/// Unlike Android, which records whether a touch outside the dialog cancels it, this stub
		/// ignores the argument and keeps nothing.
		/// </summary>
		public void SetCanceledOnTouchOutside (bool cancel) { }

		/// <summary>As on Android, a dialog needs an activity's window: any other context throws.</summary>
		public virtual void Show ()
		{
			if (!(Context is Activity)) throw new Android.Views.WindowManagerBadTokenException ("Unable to add window -- token null is not for an application");
			if (IsShowing) return;
			IsShowing = true;
			Showing.Add (this);
		}

		public virtual void Dismiss ()
		{
			if (!IsShowing) return;
			IsShowing = false;
			Showing.Remove (this);
		}

		/// <summary>Back on a cancelable dialog.</summary>
		public virtual void Cancel ()
		{
			// On Android, cancelling also calls the dialog's cancel listener before it is
			// dismissed; this stub has no such listener and only dismisses.
			Dismiss ();
		}

		public virtual void OnBackPressed () { if (Cancelable) Cancel (); }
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
			if (button.Value != null) button.Value (this, new DialogClickEventArgs ());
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
		/// <summary>
		/// Android also defines Positive as -1 and Negative as -2; this stub has only Neutral.
		/// </summary>
		Neutral = -3
	}

	public class DialogClickEventArgs : EventArgs
	{
	}
}

namespace Android.OS
{
	public interface IParcelable : Android.Runtime.IJavaObject { }

	public class Bundle : Java.Lang.Object, IParcelable
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public void PutString (string key, string value) { values [key] = value; }
		public void PutInt (string key, int value) { values [key] = value; }
		public void PutParcelable (string key, IParcelable value) { values [key] = value; }
		public IParcelable GetParcelable (string key) { object v; return values.TryGetValue (key, out v) ? v as IParcelable : null; }
		public string GetString (string key) { object v; return values.TryGetValue (key, out v) ? v as string : null; }
		public int GetInt (string key, int defaultValue = 0) { object v; return values.TryGetValue (key, out v) && v is int ? (int)v : defaultValue; }
		public ICollection<string> KeySet () { return values.Keys; }
	}

	public static class Build
	{
		/// <summary>
		/// Android gives the device's real model name here. This stub gives a fixed text that
		/// depends only on HostEnvironment.IsPhone.
		/// </summary>
		public static string Model { get { return HostEnvironment.IsPhone ? "Host Phone" : "Host Tablet"; } }

		public static class VERSION
		{
			/// <summary>
			/// Android reports the running system's release here; this stub always gives 7.0.
			/// </summary>
			public static string Release { get; } = "7.0";
		}
	}

	public static class Process
	{
		/// <summary>
		/// This gives the host process's id, and KillProcess below ignores whatever pid it is
		/// passed.
		/// </summary>
		public static int MyPid () { return System.Diagnostics.Process.GetCurrentProcess ().Id; }

		/// <summary>Ends the app's process: the host exits.</summary>
		public static void KillProcess (int pid) { Environment.Exit (0); }
	}
}

namespace Android.Host
{
	/// <summary>The host's activity stack: starts, finishes and recreates activities.</summary>
	public static class Activities
	{
		public static readonly List<Activity> Stack = new List<Activity> ();

		/// <summary>Intents meant for other apps (as in a link opened in the browser), the last one last.</summary>
		public static readonly List<Intent> External = new List<Intent> ();

		public static Activity Top { get { return Stack.Count == 0 ? null : Stack [Stack.Count - 1]; } }

		/// <summary>Creates, starts and resumes an activity on top; the one below pauses and stops.</summary>
		public static Activity Launch (Type type, Intent intent)
		{
			if (UiThread.Thread == null) UiThread.Thread = System.Threading.Thread.CurrentThread;
			var below = Top;
			// Starting an activity is the user leaving the one below, as on Android (user leave hint).
			if (below != null && below.State == 3) { below.PerformUserLeaving (); below.PerformPause (); }
			var a = (Activity)Activator.CreateInstance (type);
			a.Intent = intent ?? new Intent ();
			Stack.Add (a);
			a.PerformCreate (null);
			a.PerformStart ();
			a.PerformResume ();
			// The activity below saves its state as it stops, as on Android (not when it is finishing).
			if (below != null && below.State == 2) { if (!below.IsFinishing) below.PerformSave (); below.PerformStop (); }
			return a;
		}

		internal static void Start (Intent intent)
		{
			if (intent.Component == null) { External.Add (intent); return; }
			UiThread.Post (() => Launch (intent.Component, intent));
		}

		internal static void Finished (Activity a)
		{
			if (!Stack.Contains (a)) return;
			bool top = a == Top;
			if (a.State == 3) a.PerformPause ();
			Stack.Remove (a);
			if (top && Top != null) {
				if (Top.State == 1) Top.PerformStart ();
				Top.PerformResume ();
			}
			if (a.State == 2) a.PerformStop ();
			a.PerformDestroy ();
		}

		/// <summary>Saves the state, destroys the activity and makes a new one of its class with that state.</summary>
		public static Activity Recreate (Activity a)
		{
			int at = Stack.IndexOf (a);
			if (at < 0) return null;
			bool resumed = a.State == 3;
			if (resumed) a.PerformPause ();
			var saved = a.PerformSave ();
			if (a.State == 2) a.PerformStop ();
			a.PerformDestroy ();
			var b = (Activity)Activator.CreateInstance (a.GetType ());
			b.Intent = a.Intent;
			Stack [at] = b;
			b.PerformCreate (saved);
			if (resumed) { b.PerformStart (); b.PerformResume (); }
			return b;
		}

		/// <summary>Turns the device: every activity is recreated.</summary>
		public static void Rotate ()
		{
			HostEnvironment.IsLandscape = !HostEnvironment.IsLandscape;
			foreach (var a in Stack.ToList ()) Recreate (a);
		}
	}
}
