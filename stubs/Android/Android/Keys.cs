// Stand-in for Xamarin's Android.Views key events (Mono.Android): Back goes to the focused view's
// key listener first, then to the activity's OnBackPressed.
using System.Linq;
using Android.Runtime;
using Android.Views;

namespace Android.Views
{
	public enum Keycode { Back = 4 }
	public enum KeyEventActions { Down = 0, Up = 1 }

	public class KeyEvent : Java.Lang.Object
	{
		public KeyEvent (KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
		public KeyEventActions Action { get; }
		public Keycode KeyCode { get; }
	}

	public partial class View
	{
		public interface IOnKeyListener : IJavaObject { bool OnKey (View v, Keycode keyCode, KeyEvent e); }

		IOnKeyListener keyListener;

		public bool FocusableInTouchMode { get; set; }
		public bool IsFocused { get; private set; }
		public void SetOnKeyListener (IOnKeyListener l) { keyListener = l; }

		/// <summary>Takes the focus from the other views of its window.</summary>
		public bool RequestFocus ()
		{
			foreach (var v in RootView.Walk ()) v.IsFocused = false;
			return IsFocused = true;
		}

		public virtual bool DispatchKeyEvent (KeyEvent e) { return Enabled && keyListener != null && keyListener.OnKey (this, e.KeyCode, e); }
	}
}

namespace Android.App
{
	public partial class Activity
	{
		/// <summary>The focused view's key listener, else Back (on its lift) presses OnBackPressed.</summary>
		public virtual bool DispatchKeyEvent (KeyEvent e)
		{
			var focused = Window.DecorView.Walk ().FirstOrDefault (v => v.IsFocused && v.IsShown);
			if (focused != null && focused.DispatchKeyEvent (e)) return true;
			if (e.KeyCode != Keycode.Back) return false;
			if (e.Action == KeyEventActions.Up) OnBackPressed ();
			return true;
		}
	}
}
