// Replacement for Com.Pnikosis.Materialishprogress (Xamarin binding of the ProgressWheel view),
// which is not available here: a view that keeps its colours, spin state and progress.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Com.Pnikosis.Materialishprogress
{
	public class ProgressWheel : View
	{
		float progress;

		public ProgressWheel (Context context) : base (context) { }
		public ProgressWheel (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ProgressWheel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int BarColor { get; set; }
		public int RimColor { get; set; }
		public int BarWidth { get; set; }
		public int RimWidth { get; set; }
		public int CircleRadius { get; set; }
		public float SpinSpeed { get; set; }
		public bool IsSpinning { get; private set; }

		/// <summary>From 0 to 1; setting it stops the spinning.</summary>
		public float Progress {
			get { return IsSpinning ? -1 : progress; }
			set { IsSpinning = false; progress = Math.Max (0f, Math.Min (1f, value)); }
		}

		public void SetInstantProgress (float value) { Progress = value; }
		public void Spin () { IsSpinning = true; }
		public void StopSpinning () { IsSpinning = false; progress = 0; }
		public void ResetCount () { progress = 0; }
	}
}
