// Replacement for Com.Pnikosis.Materialishprogress (Xamarin binding of the ProgressWheel view),
// which is not available here: a view that keeps its bar colour and progress.
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Com.Pnikosis.Materialishprogress
{
	public class ProgressWheel : View
	{
		float progress;

		public ProgressWheel (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public int BarColor { get; set; }

		/// <summary>From 0 to 1.</summary>
		public float Progress {
			get { return progress; }
			set { progress = Math.Max (0f, Math.Min (1f, value)); }
		}

		public void SetInstantProgress (float value) { Progress = value; }
	}
}
