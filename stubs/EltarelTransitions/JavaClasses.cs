// Stands in for loading the Java library com.eltarel.transitions: registers its classes under their Java names in the JNI stand-in.
using System;
using Android.Runtime;

namespace EltarelTransitions
{
	public static class JavaClasses
	{
		/// <summary>Makes the library's classes reachable by FindClass (call once before using the Com.Eltarel.Transitions binding).</summary>
		public static void Register ()
		{
			JNIEnv.RegisterClass ("com/eltarel/transitions/core/TransitionData", typeof (TransitionData));
			JNIEnv.RegisterClass ("com/eltarel/transitions/core/MoveData", typeof (MoveData));
			JNIEnv.RegisterClass ("com/eltarel/transitions/ExitActivityTransition", typeof (ExitActivityTransition));
			JNIEnv.RegisterClass ("com/eltarel/transitions/fragment/FragmentTransitionLauncher", typeof (FragmentTransitionLauncher));
			JNIEnv.RegisterClass ("com/eltarel/transitions/fragment/FragmentTransition", typeof (FragmentTransition));
			JNIEnv.RegisterClass ("com/eltarel/transitions/fragment/ExitFragmentTransition", typeof (ExitFragmentTransition));
		}
	}
}
