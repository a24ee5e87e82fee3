// Stands in for com.eltarel.transitions.fragment.FragmentTransition (Java): the enter move of a fragment prepared by the launcher.
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace EltarelTransitions
{
	public class FragmentTransition
	{
		readonly Context context;
		readonly Bundle arguments;
		readonly Func<MoveData, ExitFragmentTransition> exit;
		View to;
		int duration = 500;

		FragmentTransition (Context context, Bundle arguments, Func<MoveData, ExitFragmentTransition> exit)
		{
			this.context = context;
			this.arguments = arguments;
			this.exit = exit;
		}

		public static FragmentTransition With (Android.App.Fragment fragment) { return new FragmentTransition (fragment.Activity, fragment.Arguments, m => new ExitFragmentTransition (fragment, m)); }
		public static FragmentTransition With (Android.Support.V4.App.Fragment fragment) { return new FragmentTransition (fragment.Activity, fragment.Arguments, m => new ExitFragmentTransition (fragment, m)); }
		public FragmentTransition To (View view) { to = view; return this; }
		public FragmentTransition Duration (int millis) { duration = millis; return this; }

		/// <summary>Puts the image on the target view and moves it from the source rectangle to its place.</summary>
		public ExitFragmentTransition Start (Bundle savedInstanceState)
		{
			var data = new TransitionData (context, arguments);
			if (to is ImageView && data.imageFilePath != null) ((ImageView)to).SetImageBitmap (BitmapFactory.DecodeFile (data.imageFilePath));
			var move = new MoveData { toView = to, duration = duration, left = data.thumbnailLeft, top = data.thumbnailTop, width = data.thumbnailWidth, height = data.thumbnailHeight };
			move.Enter ();
			return exit (move);
		}
	}
}
