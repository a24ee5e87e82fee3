/*
 * Touch handling tracks the mode, the zoom and the finger spacing at the start of a pinch.
 * applyZoom writes the zoom onto the first child's scale and puts the child back in place once
 * zoom returns to MinZoom. The listener, if set, hears the start, progress and end of each pinch.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Wellenor.Droid
{
	/// <summary>
	/// Holds one view that two fingers zoom (between MinZoom and MaxZoom) and one finger drags
	/// while zoomed.
	/// </summary>
	public class PinchToZoomLayout : FrameLayout
	{
		public const float MinZoom = 1f;
		public const float MaxZoom = 4f;

		public ZoomMode mode { get; protected set; } = ZoomMode.NONE;
		public float zoom { get; protected set; } = 1f;
		public ZoomViewListener listener { get; set; }

		protected float startDistance;
		protected float startZoom;
		protected float lastX;
		protected float lastY;

		public PinchToZoomLayout(Context context) : base(context)
		{
		}

		public override bool OnInterceptTouchEvent(MotionEvent ev)
		{
			// A zoomed page takes the finger for itself; otherwise only a second finger is taken.
			return ev.PointerCount > 1 || zoom > MinZoom;
		}

		public override bool OnTouchEvent(MotionEvent ev)
		{
			switch (ev.ActionMasked) {
			case MotionEventActions.Down:
				lastX = ev.GetX();
				lastY = ev.GetY();
				// A drag starts only on a page that is already zoomed.
				mode = zoom > MinZoom ? ZoomMode.DRAG : ZoomMode.NONE;
				break;
			case MotionEventActions.PointerDown:
				// Only the second finger starts a pinch, and a third finger is ignored.
				if (ev.PointerCount == 2) {
					startDistance = spacing(ev);
					startZoom = zoom;
					mode = ZoomMode.ZOOM;
					if (listener != null) listener.onZoomStarted(zoom, ev.GetX(), ev.GetY());
				}
				break;
			case MotionEventActions.Move:
				// Requiring startDistance above zero avoids dividing by zero when the two fingers
				// began at the same point.
				if (mode == ZoomMode.ZOOM && startDistance > 0) {
					// Example: at zoom 1, fingers 200 px apart that move to 500 px give 2.5, and
					// moving to 1000 px would give 5, which is held at 4.
					zoom = Math.Max(MinZoom, Math.Min(MaxZoom, startZoom * spacing(ev) / startDistance));
					applyZoom();
					if (listener != null) listener.onZooming(zoom, ev.GetX(), ev.GetY());
				} else if (mode == ZoomMode.DRAG) {
					View child = GetChildAt(0);
					if (child != null) {
						child.TranslationX += ev.GetX() - lastX;
						child.TranslationY += ev.GetY() - lastY;
					}
					lastX = ev.GetX();
					lastY = ev.GetY();
				}
				break;
			case MotionEventActions.PointerUp:
			case MotionEventActions.Up:
			case MotionEventActions.Cancel:
				if (mode == ZoomMode.ZOOM && listener != null) listener.onZoomEnded(zoom, ev.GetX(), ev.GetY());
				// Lifting any finger ends the gesture, so the finger still down after a pinch does
				// not drag until it touches again.
				mode = ZoomMode.NONE;
				break;
			}
			return true;
		}

		/// <summary>
		/// Back to the whole page, unzoomed and in place.
		/// </summary>
		public void resetZoom()
		{
			zoom = MinZoom;
			mode = ZoomMode.NONE;
			applyZoom();
		}

		protected void applyZoom()
		{
			View child = GetChildAt(0);
			if (child != null) {
				child.ScaleX = zoom;
				child.ScaleY = zoom;
				// Back at MinZoom the offsets are cleared so the child returns to its place.
				if (zoom <= MinZoom) {
					child.TranslationX = 0;
					child.TranslationY = 0;
				}
			}
		}

		protected static float spacing(MotionEvent ev)
		{
			float x = ev.GetX(0) - ev.GetX(1);
			float y = ev.GetY(0) - ev.GetY(1);
			return (float)Math.Sqrt(x * x + y * y);
		}
	}
}
