// Stands in for com.eltarel.transitions.fragment.ExitFragmentTransition (Java): Back plays the move back, then runs the runnable or pops the fragment.
using System;
using Android.Views;
using Java.Lang;

namespace EltarelTransitions
{
	public class ExitFragmentTransition
	{
		readonly MoveData move;
		readonly Action pop;

		public ExitFragmentTransition (Android.App.Fragment fragment, MoveData move) { this.move = move; pop = () => fragment.FragmentManager.PopBackStack (); }
		public ExitFragmentTransition (Android.Support.V4.App.Fragment fragment, MoveData move) { this.move = move; pop = () => fragment.FragmentManager.PopBackStack (); }

		public void StartExitListening () { StartExitListening (null); }

		/// <summary>The target view takes the focus, so Back reaches it before the activity.</summary>
		public void StartExitListening (IRunnable runnable)
		{
			move.toView.FocusableInTouchMode = true;
			move.toView.RequestFocus ();
			move.toView.SetOnKeyListener (new BackListener (() => move.Reverse (() => { if (runnable != null) runnable.Run (); else pop (); })));
		}

		class BackListener : Java.Lang.Object, View.IOnKeyListener
		{
			readonly Action back;
			public BackListener (Action back) { this.back = back; }

			public bool OnKey (View v, Keycode keyCode, KeyEvent e)
			{
				if (keyCode != Keycode.Back) return false;
				if (e.Action == KeyEventActions.Up) back ();
				return true;
			}
		}
	}
}
