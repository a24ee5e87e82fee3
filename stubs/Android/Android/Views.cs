// Stand-in for Xamarin's Android.Views (Mono.Android): views are objects with their state, laid
// out by a simple pass over the device screen; nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
	public enum TextAlignment { Center = 4 }
	public enum OverScrollMode { Never = 2 }
	public class WindowManagerBadTokenException : Java.Lang.RuntimeException { public WindowManagerBadTokenException (string message) : base (message) { } }

	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, PointerDown = 5, PointerUp = 6, Mask = 255 }

	[Flags]
	public enum GravityFlags
	{
		NoGravity = 0, CenterHorizontal = 1, Left = 3, Right = 5, CenterVertical = 16, Center = 17, Top = 48, Bottom = 80,
		Start = 8388611, End = 8388613
	}

	public partial class View : Java.Lang.Object
	{
		public interface IOnTouchListener : IJavaObject { bool OnTouch (View v, MotionEvent e); }

		ViewGroup.LayoutParams layoutParams;
		ViewStates visibility = ViewStates.Visible;
		IOnTouchListener touchListener;
		EventHandler click;

		public View (Context context) { Context = context; }
		public View (Context context, IAttributeSet attrs) : this (context) { }
		/// <summary>
		/// Both arguments are ignored and Context stays null, whereas in Xamarin this constructor
		/// wraps an existing Java view handle.
		/// </summary>
		protected View (IntPtr javaReference, JniHandleOwnership transfer) { }

		public Context Context { get; private set; }
		public int Id { get; set; } = -1;
		public Java.Lang.Object Tag { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Clickable { get; set; }
		public float Alpha { get; set; } = 1f;
		public float ScaleX { get; set; } = 1f;
		public float ScaleY { get; set; } = 1f;
		public float TranslationX { get; set; }
		public float TranslationY { get; set; }
		public float PivotX { get; set; }
		public float PivotY { get; set; }
		public OverScrollMode OverScrollMode { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public int ScrollX { get; set; }
		public bool VerticalFadingEdgeEnabled { get; set; }
		public bool ScrollbarFadingEnabled { get; set; }
		public int ScrollBarFadeDuration { get; set; }
		/// <summary>
		/// The length is ignored here; Android's view stores it as the size of its fading edges.
		/// </summary>
		public void SetFadingEdgeLength (int length) { }
		public IViewParent Parent { get; internal set; }
		public Drawable Background { get; set; }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }

		public ViewStates Visibility {
			get { return visibility; }
			set { if (visibility != value) { visibility = value; RequestLayout (); } }
		}

		public ViewGroup.LayoutParams LayoutParameters {
			get { return layoutParams; }
			set { layoutParams = value; RequestLayout (); }
		}

		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get { return Left + Width; } }
		public int Bottom { get { return Top + Height; } }
		public int Width { get; private set; }
		public int Height { get; private set; }
		public int MeasuredWidth { get; private set; }

		public View RootView { get { View v = this; while (v.Parent is View) v = (View)v.Parent; return v; } }

		public void SetBackgroundColor (Color color) { Background = new ColorDrawable (color); }
		public void SetPadding (int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; RequestLayout (); }

		public event EventHandler Click {
			add { click += value; Clickable = true; }
			remove { click -= value; }
		}

		public void SetOnTouchListener (IOnTouchListener l) { touchListener = l; }

		/// <summary>Whether a tap on this view does something.</summary>
		public bool HasOnClickListeners { get { return click != null; } }

		public virtual bool PerformClick ()
		{
			if (click != null) click (this, EventArgs.Empty);
			return HasOnClickListeners;
		}

		/// <summary>The touch listeners first, then OnTouchEvent.</summary>
		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			if (Enabled && touchListener != null && touchListener.OnTouch (this, e)) return true;
			return OnTouchEvent (e);
		}

		/// <summary>A clickable view takes the gesture and clicks on the lift.</summary>
		public virtual bool OnTouchEvent (MotionEvent e)
		{
			if (!Clickable) return false;
			if (Enabled && e.ActionMasked == MotionEventActions.Up) PerformClick ();
			return true;
		}

		public virtual View FindViewById (int id)
		{
			return id == Id && id != -1 ? this : null;
		}

		public T FindViewById<T> (int id) where T : View { return FindViewById (id) as T; }

		/// <summary>This view and every view under it.</summary>
		public IEnumerable<View> Walk ()
		{
			yield return this;
			var g = this as ViewGroup;
			if (g != null)
				for (int i = 0; i < g.ChildCount; i++)
					foreach (var v in g.GetChildAt (i).Walk ()) yield return v;
		}

		/// <summary>Whether this view and all its parents are visible.</summary>
		public bool IsShown {
			// A visible view with no parent counts as shown here, while Android's isShown is false
			// for a view that is not attached to a window.
			get {
				for (View v = this; v != null; v = v.Parent as View)
					if (v.Visibility != ViewStates.Visible) return false;
				return true;
			}
		}

		public void GetLocationOnScreen (int [] location)
		{
			int x = 0, y = 0;
			// Only Left and Top are summed, so translation and scroll offsets, which Android
			// applies, and the window's own position are left out.
			for (View v = this; v != null; v = v.Parent as View) { x += v.Left; y += v.Top; }
			location [0] = x;
			location [1] = y;
		}

		/// <summary>
		/// Only this view is flagged; Android's requestLayout also passes the request up through
		/// every parent.
		/// </summary>
		public virtual void RequestLayout () { LayoutRequested = true; }
		public bool IsLayoutRequested { get { return LayoutRequested; } }
		internal bool LayoutRequested;

		/// <summary>
		/// The result is always true, while Android returns false when the action could not be
		/// queued.
		/// </summary>
		public bool PostDelayed (Action action, long delayMillis) { UiThread.Post (action, delayMillis); return true; }

		protected virtual void OnLayout (bool changed, int left, int top, int right, int bottom) { }
		protected virtual void OnDraw (Canvas canvas) { }

		/// <summary>Host layout pass: the view's size along one axis for the room it is given.</summary>
		internal int SizeIn (bool horizontal, int room)
		{
			var p = LayoutParameters ?? new ViewGroup.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
			var m = p as ViewGroup.MarginLayoutParams;
			int margins = m == null ? 0 : horizontal ? m.LeftMargin + m.RightMargin : m.TopMargin + m.BottomMargin;
			int spec = horizontal ? p.Width : p.Height;
			int avail = Math.Max (0, room - margins);
			if (spec >= 0) return spec;
			if (spec == ViewGroup.LayoutParams.MatchParent) return avail;
			return Math.Min (avail, ContentSize (horizontal, avail));
		}

		/// <summary>Host layout pass: the natural (wrap_content) size of the content.</summary>
		internal virtual int ContentSize (bool horizontal, int room)
		{
			return horizontal ? PaddingLeft + PaddingRight : PaddingTop + PaddingBottom;
		}

		/// <summary>Host layout pass: places the view, then its children.</summary>
		public void LayoutAt (int left, int top, int width, int height)
		{
			bool changed = left != Left || top != Top || width != Width || height != Height;
			Left = left; Top = top; Width = MeasuredWidth = width; Height = height;
			LayoutRequested = false;
			LayoutChildren ();
			OnLayout (changed, left, top, left + width, top + height);
		}

		internal virtual void LayoutChildren () { }

		/// <summary>The activity saving its state: as on Android, each view with an id saves its own.</summary>
		internal virtual void SaveHierarchyState () { }

		/// <summary>Host draw pass: OnDraw on every shown view.</summary>
		public void DrawTree (Canvas canvas)
		{
			if (Visibility != ViewStates.Visible) return;
			OnDraw (canvas);
			var g = this as ViewGroup;
			if (g != null) foreach (var c in g.Children) c.DrawTree (canvas);
		}
	}

	public interface IViewParent : IJavaObject
	{
	}

	public class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }
		public ViewGroup (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int ChildCount { get { return children.Count; } }
		public View GetChildAt (int index) { return index >= 0 && index < children.Count ? children [index] : null; }
		internal List<View> Children { get { return children; } }

		public virtual void AddView (View child) { AddView (child, -1); }
		public virtual void AddView (View child, int index) { AddView (child, index, child.LayoutParameters); }
		public virtual void AddView (View child, ViewGroup.LayoutParams @params) { AddView (child, -1, @params); }

		public virtual void AddView (View child, int index, ViewGroup.LayoutParams @params)
		{
			if (child.Parent != null) throw new Java.Lang.IllegalStateException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			if (@params == null) @params = GenerateDefaultLayoutParams ();
			else if (!CheckLayoutParams (@params)) @params = GenerateLayoutParams (@params);
			child.LayoutParameters = @params;
			if (index < 0 || index > children.Count) children.Add (child); else children.Insert (index, child);
			child.Parent = this;
			RequestLayout ();
		}

		public virtual void RemoveView (View child)
		{
			if (children.Remove (child)) { child.Parent = null; RequestLayout (); }
		}

		public virtual void RemoveAllViews ()
		{
			foreach (var c in children) c.Parent = null;
			children.Clear ();
			RequestLayout ();
		}

		public override View FindViewById (int id)
		{
			if (id == Id && id != -1) return this;
			foreach (var c in children) {
				var v = c.FindViewById (id);
				if (v != null) return v;
			}
			return null;
		}

		public virtual bool OnInterceptTouchEvent (MotionEvent ev) { return false; }

		protected virtual LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent); }
		protected virtual bool CheckLayoutParams (LayoutParams p) { return p != null; }
		protected virtual LayoutParams GenerateLayoutParams (LayoutParams p) { return new LayoutParams (p.Width, p.Height); }
		internal LayoutParams MakeLayoutParams (LayoutParams p) { return CheckLayoutParams (p) ? p : GenerateLayoutParams (p); }

		internal override int ContentSize (bool horizontal, int room)
		{
			int pad = horizontal ? PaddingLeft + PaddingRight : PaddingTop + PaddingBottom, max = 0;
			foreach (var c in children)
				if (c.Visibility != ViewStates.Gone) max = Math.Max (max, Natural (c, horizontal, room - pad));
			return max + pad;
		}

		/// <summary>A child's size where match_parent counts as its content (in a wrap_content parent).</summary>
		internal static int Natural (View c, bool horizontal, int room)
		{
			var p = c.LayoutParameters;
			var m = p as MarginLayoutParams;
			int margins = m == null ? 0 : horizontal ? m.LeftMargin + m.RightMargin : m.TopMargin + m.BottomMargin;
			int spec = p == null ? LayoutParams.WrapContent : horizontal ? p.Width : p.Height;
			return margins + (spec >= 0 ? spec : Math.Min (Math.Max (0, room - margins), c.ContentSize (horizontal, Math.Max (0, room - margins))));
		}

		/// <summary>Stacks the children at the top left, inside padding and margins (a frame).</summary>
		internal override void LayoutChildren ()
		{
			int w = Width - PaddingLeft - PaddingRight, h = Height - PaddingTop - PaddingBottom;
			foreach (var c in children) {
				if (c.Visibility == ViewStates.Gone) continue;
				var m = c.LayoutParameters as MarginLayoutParams;
				int cw = c.SizeIn (true, w), ch = c.SizeIn (false, h);
				int x = PaddingLeft + (m == null ? 0 : m.LeftMargin), y = PaddingTop + (m == null ? 0 : m.TopMargin);
				var g = GravityOf (c.LayoutParameters);
				if ((g & GravityFlags.Right) == GravityFlags.Right || (g & GravityFlags.End) == GravityFlags.End) x = Width - PaddingRight - cw - (m == null ? 0 : m.RightMargin);
				else if ((g & GravityFlags.CenterHorizontal) != 0 && (g & GravityFlags.Left) != GravityFlags.Left) x = PaddingLeft + (w - cw) / 2;
				if ((g & GravityFlags.Bottom) == GravityFlags.Bottom) y = Height - PaddingBottom - ch - (m == null ? 0 : m.BottomMargin);
				else if ((g & GravityFlags.CenterVertical) != 0 && (g & GravityFlags.Top) != GravityFlags.Top) y = PaddingTop + (h - ch) / 2;
				c.LayoutAt (x, y, cw, ch);
			}
		}

		internal virtual GravityFlags GravityOf (LayoutParams p) { return GravityFlags.NoGravity; }

		internal override void SaveHierarchyState ()
		{
			foreach (var c in children) c.SaveHierarchyState ();
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public LayoutParams (LayoutParams source) : this (source.Width, source.Height) { }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }
			public MarginLayoutParams (LayoutParams source) : base (source)
			{
				var m = source as MarginLayoutParams;
				if (m != null) SetMargins (m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin);
			}
			public int LeftMargin { get; set; }
			public int TopMargin { get; set; }
			public int RightMargin { get; set; }
			public int BottomMargin { get; set; }
			public void SetMargins (int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
		}
	}

	public class MotionEvent : Java.Lang.Object
	{
		MotionEvent (MotionEventActions action, float x, float y)
		{
			Action = action; x0 = x; y0 = y;
		}

		float x0, y0;

		public static MotionEvent Obtain (long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
		{
			// The down time, event time and meta state are dropped; Android's event keeps them for
			// its getters.
			return new MotionEvent (action, x, y);
		}

		public MotionEventActions Action { get; set; }
		public MotionEventActions ActionMasked { get { return Action & MotionEventActions.Mask; } }
		/// <summary>
		/// A single pointer is reported and GetX and GetY ignore the pointer index, whereas Android
		/// tracks each pointer of a multi-touch event.
		/// </summary>
		public int PointerCount { get { return 1; } }
		/// <summary>
		/// RawX and RawY are settable and stay zero after Obtain, while in Android they are
		/// read-only and equal the given x and y for an obtained event.
		/// </summary>
		public float RawX { get; set; }
		public float RawY { get; set; }
		public float GetX () { return x0; }
		public float GetY () { return y0; }
		public float GetX (int pointerIndex) { return x0; }
		public float GetY (int pointerIndex) { return y0; }
	}

	/// <summary>Builds views from the app's Resources/layout/*.axml.</summary>
	public class LayoutInflater : Java.Lang.Object
	{
		protected LayoutInflater (Context context) { Context = context; }
		public Context Context { get; }

		public static LayoutInflater From (Context context) { return new LayoutInflater (context); }

		public View Inflate (int resource, ViewGroup root) { return Inflate (resource, root, root != null); }

		public virtual View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			return Android.Host.Inflater.Inflate (Context, resource, root, attachToRoot);
		}
	}

	public class ContextThemeWrapper : ContextWrapper
	{
		/// <summary>
		/// The context and theme are both ignored, whereas Android's wrapper delegates to that
		/// context under the given theme.
		/// </summary>
		public ContextThemeWrapper (Context context, int themeResId) { }
	}

	/// <summary>The window of an activity or a dialog: its decor view holds the content.</summary>
	public class Window : Java.Lang.Object
	{
		public Window (Context context) { DecorView = new Android.Widget.FrameLayout (context); }
		public View DecorView { get; }
		/// <summary>
		/// SetBackgroundDrawable and SetLayout have empty bodies here, whereas Android's window
		/// applies the background and resizes itself.
		/// </summary>
		public void SetBackgroundDrawable (Drawable drawable) { }
		public void SetLayout (int width, int height) { }
	}
}

namespace Android.Views.Animations
{
	public interface IInterpolator : IJavaObject { }
	public class DecelerateInterpolator : Java.Lang.Object, IInterpolator
	{
		public DecelerateInterpolator () { }
	}
}

namespace Android.Views
{
	public class Display : Java.Lang.Object
	{
		public void GetSize (Android.Graphics.Point outSize)
		{
			outSize.X = HostEnvironment.ScreenWidthPx;
			outSize.Y = HostEnvironment.ScreenHeightPx;
		}
	}

	public interface IWindowManager : Android.Runtime.IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	/// <summary>The host screen.</summary>
	public class WindowManagerImpl : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display ();
	}
}
