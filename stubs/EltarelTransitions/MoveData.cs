// Stands in for com.eltarel.transitions.core.MoveData (Java): a move between the source rectangle on screen and the target view, and its duration.
using System;
using Android.Views;

namespace EltarelTransitions
{
	public class MoveData
	{
		public View toView;
		public int duration, left, top, width, height;

		/// <summary>The target view at its own place: the end of the enter move (nothing is drawn, so the end state is set).</summary>
		internal void Enter ()
		{
			toView.PivotX = toView.PivotY = 0;
			toView.TranslationX = toView.TranslationY = 0;
			toView.ScaleX = toView.ScaleY = 1;
		}

		/// <summary>Moves and scales the target view back onto the source rectangle; then runs after the duration.</summary>
		internal void Reverse (Action then)
		{
			var at = new int [2];
			toView.GetLocationOnScreen (at);
			toView.PivotX = toView.PivotY = 0;
			toView.TranslationX = left - at [0];
			toView.TranslationY = top - at [1];
			toView.ScaleX = toView.Width == 0 ? 1 : width / (float)toView.Width;
			toView.ScaleY = toView.Height == 0 ? 1 : height / (float)toView.Height;
			toView.PostDelayed (then, duration);
		}
	}
}
