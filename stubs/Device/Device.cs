// Stand-in only: the Android device's part on the host.  Starts the app's launcher activity, pumps
// the one UI thread, lays the screen out, prints it, and acts as the user through simple commands.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
	public class Device
	{
		public const string Help = "commands: tap <id|class> [n] | tap \"text\" | down|move|up <id> <x> | page <id> <n> | back | rotate | network on|off | wait [ms] | screen | quit";

		/// <summary>What starting printed: the first screen, or why the app could not start.</summary>
		public string Started { get; private set; }

		/// <summary>Whether the app has no activity left (or never started).</summary>
		public bool Closed { get { return Activities.Top == null; } }

		public static Device Start (string assemblyPath, bool phone)
		{
			return Start (Assembly.LoadFrom (Path.GetFullPath (assemblyPath)), phone);
		}

		/// <summary>Sets the host up for the app (its folder beside the assembly) and starts its MainLauncher activity.</summary>
		public static Device Start (Assembly app, bool phone)
		{
			var d = new Device ();
			HostEnvironment.IsPhone = phone;
			HostEnvironment.IsLandscape = !phone;
			HostEnvironment.NetworkConnected = true;
			HostEnvironment.AppDirectory = Path.GetDirectoryName (app.Location);
			var types = app.GetTypes ();
			HostEnvironment.ResourceType = types.FirstOrDefault (t => t.Name == "Resource" && t.GetNestedType ("Id") != null) ?? HostEnvironment.ResourceType;
			if (HostEnvironment.PackageName == "app") HostEnvironment.PackageName = app.GetName ().Name.ToLowerInvariant ();
			HostEnvironment.DataDirectory = Path.Combine (Path.GetTempPath (), "android-host", HostEnvironment.PackageName);
			UiThread.Thread = System.Threading.Thread.CurrentThread;
			UiThread.Idle -= Layout;
			UiThread.Idle += Layout;
			var launcher = types.FirstOrDefault (t => typeof (Activity).IsAssignableFrom (t) && t.GetCustomAttributes<ActivityAttribute> ().Any (a => a.MainLauncher));
			if (launcher == null) { d.Started = "error: no activity with MainLauncher = true in " + app.GetName ().Name; return d; }
			d.Started = d.Act (() => Activities.Launch (launcher, new Intent ()));
			return d;
		}

		/// <summary>Runs one command and answers with the screen after it, or a message.</summary>
		public string Run (string command)
		{
			var w = (command ?? "").Split (new [] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) return "";
			int n;
			switch (w [0]) {
			case "screen": Settle (); return Screen ();
			case "back": return Act (Back);
			case "rotate": return Act (() => Activities.Rotate ());
			case "wait": return Act (() => UiThread.Wait (w.Length > 1 && int.TryParse (w [1], out n) ? n : 1000));
			case "network":
				if (w.Length < 2 || (w [1] != "on" && w [1] != "off")) return "usage: network on|off";
				HostEnvironment.NetworkConnected = w [1] == "on";
				return "network " + w [1];
			case "tap":
				if (w.Length < 2) return "usage: tap <id> [n] | tap \"text\"";
				if (w [1].StartsWith ("\"")) return WithText (command.Substring (command.IndexOf ('"')).Trim ('"', ' '), v => Act (() => Tap (v, -1)));
				return WithView (w [1], v => Act (() => Tap (v, w.Length > 2 && int.TryParse (w [2], out n) ? n : -1)));
			case "down": case "move": case "up":
				float x;
				if (w.Length < 3 || !float.TryParse (w [2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out x)) return "usage: " + w [0] + " <id> <x>";
				var action = w [0] == "down" ? MotionEventActions.Down : w [0] == "move" ? MotionEventActions.Move : MotionEventActions.Up;
				return WithView (w [1], v => Act (() => Touch (v, action, x)));
			case "page":
				if (w.Length < 3 || !int.TryParse (w [2], out n)) return "usage: page <id> <n>";
				return WithView (w [1], v => v is ViewPager ? Act (() => ((ViewPager)v).SetCurrentItem (n, true)) : w [1] + " is not a pager");
			default: return "unknown command: " + w [0] + "\n" + Help;
			}
		}

		/// <summary>The shown view with this id, or else of this class (for views that have no id).</summary>
		string WithView (string id, Func<View, string> then)
		{
			Settle ();
			var shown = Roots ().SelectMany (r => Shown (r)).ToList ();
			var v = shown.LastOrDefault (x => x.Id != -1 && NameOf (x.Id) == id) ?? shown.LastOrDefault (x => x.GetType ().Name == id);
			return v == null ? "no view with id " + id + " on screen" : then (v);
		}

		/// <summary>The shown text view with this text, for views that have no id.</summary>
		string WithText (string text, Func<View, string> then)
		{
			Settle ();
			var v = Roots ().SelectMany (r => Shown (r)).LastOrDefault (x => x is TextView && ((TextView)x).Text == text);
			return v == null ? "no text \"" + text + "\" on screen" : then (v);
		}

		/// <summary>Runs the action on the UI thread, lets the posted work run, then prints the screen; an app failure is reported.</summary>
		string Act (Action action)
		{
			try {
				action ();
				Settle ();
			} catch (Exception e) {
				while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				return "error: " + e.GetType ().Name + ": " + e.Message + "\n" + (e.StackTrace ?? "").Split ('\n').FirstOrDefault () + "\n" + SafeScreen ();
			}
			return Screen ();
		}

		string SafeScreen () { try { return Screen (); } catch (Exception e) { return "(screen unavailable: " + e.Message + ")"; } }

		static void Settle ()
		{
			for (int i = 0; i < 50 && UiThread.RunDue () > 0; i++) { }
		}

		static void Back ()
		{
			var top = Activities.Top;
			var dialog = Dialog.Showing.LastOrDefault ();
			if (dialog != null) dialog.OnBackPressed ();
			else if (top != null) foreach (var act in new [] { KeyEventActions.Down, KeyEventActions.Up }) top.DispatchKeyEvent (new KeyEvent (act, Keycode.Back));
		}

		static void Tap (View v, int item)
		{
			if (item >= 0) {
				// A view inside a list's item is taken from item n of that list.
				View inItem = v is RecyclerView || v is AdapterView ? null : v, around = inItem;
				while (around != null && !(around is RecyclerView || around is AdapterView)) around = around.Parent as View;
				if (around != null) v = around; else inItem = null;
				var rv = v as RecyclerView;
				var list = v as AdapterView;
				View target = rv != null ? (rv.FindViewHolderForAdapterPosition (item) == null ? null : rv.FindViewHolderForAdapterPosition (item).ItemView)
					: v is ViewGroup ? ((ViewGroup)v).GetChildAt (item) : null;
				if (target != null && inItem != null) target = target.FindViewById (inItem.Id);
				if (target == null) throw new ArgumentException ("no item " + item + " in " + NameOf (v.Id));
				if (list != null && inItem == null && !Clickable (target)) { list.PerformItemClick (target, item, item); return; }
				v = target;
			}
			for (var c = v; c != null; c = c.Parent as View)
				if (Clickable (c)) {
					Touch (c, MotionEventActions.Down, c.Width / 2f);
					Touch (c, MotionEventActions.Up, c.Width / 2f);
					return;
				}
			throw new ArgumentException (NameOf (v.Id) + " does nothing when tapped");
		}

		static bool Clickable (View v) { return v.Enabled && (v.HasOnClickListeners || v.Clickable); }

		/// <summary>Routes a touch at x (half height) on the view: parents may intercept, then the view, then parents in turn.</summary>
		static void Touch (View target, MotionEventActions action, float x)
		{
			var path = new System.Collections.Generic.List<View> ();
			for (var v = target; v != null; v = v.Parent as View) path.Insert (0, v);
			int [] at = new int [2];
			target.GetLocationOnScreen (at);
			long now = Java.Lang.JavaSystem.CurrentTimeMillis ();
			Func<View, MotionEvent> eventFor = v => {
				int [] o = new int [2];
				v.GetLocationOnScreen (o);
				var e = MotionEvent.Obtain (now, now, action, at [0] - o [0] + x, at [1] - o [1] + target.Height / 2f, 0);
				e.RawX = at [0] + x; e.RawY = at [1] + target.Height / 2f;
				return e;
			};
			// Each event is offered for interception anew, and the child gets no cancel; on
			// Android an intercepting parent keeps the rest of the gesture and the child is sent a
			// cancel.
			for (int i = 0; i < path.Count - 1; i++) {
				var g = path [i] as ViewGroup;
				if (g != null && g.OnInterceptTouchEvent (eventFor (g))) {
					g.DispatchTouchEvent (eventFor (g));
					return;
				}
			}
			// Each view from the target up to the root gets the event through its own
			// DispatchTouchEvent, until one handles it; on Android only the window's root gets it,
			// and ViewGroup.dispatchTouchEvent passes it down to the child under the touch.
			for (int i = path.Count - 1; i >= 0; i--)
				if (path [i].DispatchTouchEvent (eventFor (path [i]))) return;
		}

		static System.Collections.Generic.IEnumerable<View> Roots ()
		{
			var top = Activities.Top;
			if (top == null) yield break;
			yield return top.Window.DecorView;
			foreach (var d in Dialog.Showing.ToList ()) yield return d.Window.DecorView;
		}

		/// <summary>The views shown: visible, and not wholly outside their parent (closed drawers, other pages, items out of view).</summary>
		static System.Collections.Generic.IEnumerable<View> Shown (View v)
		{
			if (v.Visibility != ViewStates.Visible) yield break;
			yield return v;
			var g = v as ViewGroup;
			if (g == null) yield break;
			for (int i = 0; i < g.ChildCount; i++) {
				var c = g.GetChildAt (i);
				if (Outside (g, c)) continue;
				foreach (var s in Shown (c)) yield return s;
			}
		}

		static bool Outside (View parent, View c)
		{
			return parent.Width > 0 && parent.Height > 0 && c.Width > 0 && c.Height > 0 && (c.Right <= 0 || c.Left >= parent.Width || c.Bottom <= 0 || c.Top >= parent.Height);
		}

		/// <summary>Lays out and draws the windows that asked for it.</summary>
		static void Layout ()
		{
			var top = Activities.Top;
			if (top == null) return;
			for (int round = 0; round < 3; round++) {
				bool any = false;
				foreach (var root in Roots ().ToList ()) {
					if (!root.Walk ().Any (v => v.IsLayoutRequested) && root.Width == HostEnvironment.ScreenWidthPx && root.Height == HostEnvironment.ScreenHeightPx) continue;
					any = true;
					root.LayoutAt (0, 0, HostEnvironment.ScreenWidthPx, HostEnvironment.ScreenHeightPx);
					root.DrawTree (new Canvas ());
				}
				if (!any) break;
			}
		}

		static string NameOf (int id)
		{
			if (id == -1) return null;
			try { return Application.Context.Resources.NameOf (id).Value; } catch (Exception) { return "0x" + id.ToString ("x"); }
		}

		/// <summary>The screen: the top activity's shown views with ids, texts and images, then the open dialogs.</summary>
		public string Screen ()
		{
			var top = Activities.Top;
			if (top == null) return "(no activity: the app is closed)";
			var sb = new StringBuilder ();
			sb.AppendFormat ("{0} ({1} {2}, {3}x{4}, network {5})\n", top.GetType ().Name, HostEnvironment.IsPhone ? "phone" : "tablet",
				HostEnvironment.IsLandscape ? "landscape" : "portrait", HostEnvironment.ScreenWidthPx, HostEnvironment.ScreenHeightPx, HostEnvironment.NetworkConnected ? "on" : "off");
			Print (sb, top.Window.DecorView, 1);
			foreach (var d in Dialog.Showing.ToList ()) {
				var a = d as AlertDialog;
				sb.Append ("dialog ").Append (d.GetType ().Name);
				if (a != null) sb.AppendFormat (" \"{0}\" \"{1}\" buttons: {2}", a.Title, a.Message, string.Join (", ", a.Buttons.Select (b => b.Key + "=" + b.Value.Key)));
				sb.Append ('\n');
				Print (sb, d.Window.DecorView, 1);
			}
			if (Activities.External.Count > 0) sb.Append ("opened outside: ").Append (Activities.External.Last ().Data).Append ('\n');
			return sb.ToString ().TrimEnd ();
		}

		static void Print (StringBuilder sb, View v, int depth)
		{
			if (v.Visibility != ViewStates.Visible) return;
			sb.Append (' ', depth * 2).Append (v.GetType ().Name);
			var id = NameOf (v.Id);
			if (id != null) sb.Append (" #").Append (id);
			var tv = v as TextView;
			if (tv != null) sb.Append (" \"").Append (tv.Text.Replace ("\n", "\\n")).Append ('"');
			var iv = v as ImageView;
			if (iv != null && iv.Drawable != null) sb.Append (" [").Append (iv.Drawable).Append (']');
			var pw = v as Com.Pnikosis.Materialishprogress.ProgressWheel;
			if (pw != null) sb.Append (" progress=").Append (pw.Progress.ToString ("0.##", System.Globalization.CultureInfo.InvariantCulture));
			var wv = v as Android.Webkit.WebView;
			if (wv != null) sb.Append (" url=").Append (wv.Url);
			var vp = v as ViewPager;
			if (vp != null && vp.Adapter != null) sb.Append (" page ").Append (vp.CurrentItem).Append ('/').Append (vp.Adapter.Count);
			if (v.HasOnClickListeners) sb.Append (" (tap)");
			sb.AppendFormat (" @{0},{1} {2}x{3}\n", v.Left, v.Top, v.Width, v.Height);
			var g = v as ViewGroup;
			if (g != null)
				for (int i = 0; i < g.ChildCount; i++)
					if (!Outside (g, g.GetChildAt (i))) Print (sb, g.GetChildAt (i), depth + 1);
		}
	}
}
