// Stands in for com.eltarel.transitions.ExitActivityTransition (Java): plays the move back, then finishes the activity.
using Android.App;

namespace EltarelTransitions
{
	public class ExitActivityTransition
	{
		readonly MoveData move;

		public ExitActivityTransition (MoveData move) { this.move = move; }

		public void Exit (Activity activity) { move.Reverse (activity.Finish); }
	}
}
