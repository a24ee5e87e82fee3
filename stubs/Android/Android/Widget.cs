// Stand-in for Xamarin's Android.Widget and Android.Database (Mono.Android).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Runtime;
using Android.Text;
using Android.Graphics.Drawables;
using System.Linq;

namespace Android.Database
{
	public abstract class DataSetObserver : Java.Lang.Object
	{
		public virtual void OnChanged () { }
		public virtual void OnInvalidated () { }
	}
}

namespace Android.Widget
{
	public enum Orientation { Horizontal = 0, Vertical = 1 }

	public class TextView : View
	{
		public TextView (Context context) : base (context) { }
		public TextView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected TextView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		string text = "";
		public string Text { get { return text; } set { text = value ?? ""; RequestLayout (); } }
		public Java.Lang.ICharSequence TextFormatted { get { return new Java.Lang.JavaString (text); } set { Text = value == null ? null : value.ToString (); } }
		public float TextSize { get; set; } = 14 * Android.Host.HostEnvironment.Density;
		public Typeface Typeface { get; set; }
		public TypefaceStyle TypefaceStyle { get; private set; }
		public Color CurrentTextColor { get; private set; } = Color.Black;
		public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Left;
		public int MaxLines { get; private set; } = int.MaxValue;
		public TextUtils.TruncateAt Ellipsize { get; set; }

		public void SetText (int resid) { Text = Context.Resources.GetString (resid); }
		public void SetTextColor (Color color) { CurrentTextColor = color; }
		public void SetTextColor (int color) { CurrentTextColor = new Color (color); }
		public void SetMaxLines (int maxLines) { MaxLines = maxLines; }
		public void SetLines (int lines) { MaxLines = lines; }
		public void SetSingleLine (bool singleLine) { MaxLines = singleLine ? 1 : int.MaxValue; }
		public void SetAllCaps (bool allCaps) { }
		public void SetIncludeFontPadding (bool includepad) { }
		public void SetLineSpacing (float add, float mult) { }

		public void SetTypeface (Typeface tf) { Typeface = tf; }
		public void SetTypeface (Typeface tf, TypefaceStyle style)
		{
			Typeface = tf;
			TypefaceStyle = style;
		}

		public void SetTextSize (ComplexUnitType unit, float size)
		{
			TextSize = TypedValue.ApplyDimension (unit, size, Context.Resources.DisplayMetrics);
		}

		internal override int ContentSize (bool horizontal, int room)
		{
			var lines = text.Split ('\n');
			int widest = (int)(lines.Max (l => l.Length) * TextSize * 0.55f);
			return base.ContentSize (horizontal, room) + (horizontal ? widest : (int)(Math.Min (MaxLines, lines.Length * (1 + widest / Math.Max (1, room))) * TextSize * 1.2f));
		}
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context) { Clickable = true; }
		public Button (Context context, IAttributeSet attrs) : base (context, attrs) { Clickable = true; }
	}

	public class ImageView : View
	{
		public enum ScaleType { Matrix, FitXy, FitStart, FitCenter, FitEnd, Center, CenterCrop, CenterInside }

		public ImageView (Context context) : base (context) { }
		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Drawable Drawable { get; private set; }
		public ScaleType Scale { get; private set; } = ScaleType.FitCenter;
		public bool AdjustViewBounds { get; set; }
		public Matrix ImageMatrix { get; set; } = new Matrix ();

		/// <summary>The bitmap shown, if any.</summary>
		public Bitmap Bitmap { get { var b = Drawable as BitmapDrawable; return b == null ? null : b.Bitmap; } }

		public void SetImageBitmap (Bitmap bm) { SetImageDrawable (bm == null ? null : new BitmapDrawable (bm)); }
		public void SetImageResource (int resId) { SetImageDrawable (resId == 0 ? null : Context.Resources.GetDrawable (resId)); }
		public virtual void SetImageDrawable (Drawable drawable) { Drawable = drawable; RequestLayout (); }
		public void SetScaleType (ScaleType scaleType) { Scale = scaleType; }
		public void SetColorFilter (Color color) { }

		internal override int ContentSize (bool horizontal, int room)
		{
			int s = Drawable == null ? 0 : horizontal ? Drawable.IntrinsicWidth : Drawable.IntrinsicHeight;
			return base.ContentSize (horizontal, room) + Math.Max (0, s);
		}
	}

	public class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { Clickable = true; }
		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { Clickable = true; }
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected FrameLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (LayoutParams.MatchParent, LayoutParams.MatchParent); }
		protected override bool CheckLayoutParams (ViewGroup.LayoutParams p) { return p is LayoutParams; }
		protected override ViewGroup.LayoutParams GenerateLayoutParams (ViewGroup.LayoutParams p) { return new LayoutParams (p); }
		internal override GravityFlags GravityOf (ViewGroup.LayoutParams p) { var f = p as LayoutParams; return f == null ? GravityFlags.NoGravity : f.Gravity; }

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, GravityFlags gravity) : base (width, height) { Gravity = gravity; }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { var f = source as LayoutParams; if (f != null) Gravity = f.Gravity; }
			public GravityFlags Gravity { get; set; } = GravityFlags.NoGravity;
		}
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context) { }
		public ScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public void ScrollTo (int x, int y) { }
		public void SmoothScrollTo (int x, int y) { }
	}

	public class HorizontalScrollView : ScrollView
	{
		public HorizontalScrollView (Context context) : base (context) { }
		public HorizontalScrollView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected LinearLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		Orientation orientation = Orientation.Horizontal;
		public Orientation Orientation { get { return orientation; } set { orientation = value; RequestLayout (); } }
		public float WeightSum { get; set; }
		public GravityFlags Gravity { get; set; }
		public void SetGravity (GravityFlags gravity) { Gravity = gravity; RequestLayout (); }

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams ()
		{
			return orientation == Orientation.Horizontal ? new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent) : new LayoutParams (LayoutParams.MatchParent, LayoutParams.WrapContent);
		}
		protected override bool CheckLayoutParams (ViewGroup.LayoutParams p) { return p is LayoutParams; }
		protected override ViewGroup.LayoutParams GenerateLayoutParams (ViewGroup.LayoutParams p) { return new LayoutParams (p); }

		internal override int ContentSize (bool horizontal, int room)
		{
			if (horizontal != (orientation == Orientation.Horizontal)) return base.ContentSize (horizontal, room);
			int pad = horizontal ? PaddingLeft + PaddingRight : PaddingTop + PaddingBottom, sum = 0;
			foreach (var c in Children)
				if (c.Visibility != ViewStates.Gone) sum += Natural (c, horizontal, room - pad - sum);
			return sum + pad;
		}

		/// <summary>Lines the children up; the room left is shared by weight.</summary>
		internal override void LayoutChildren ()
		{
			bool h = orientation == Orientation.Horizontal;
			int total = h ? Width - PaddingLeft - PaddingRight : Height - PaddingTop - PaddingBottom;
			int cross = h ? Height - PaddingTop - PaddingBottom : Width - PaddingLeft - PaddingRight;
			var shown = Children.Where (c => c.Visibility != ViewStates.Gone).ToList ();
			var sizes = new int [shown.Count];
			int used = 0;
			float weights = 0;
			for (int i = 0; i < shown.Count; i++) {
				var p = shown [i].LayoutParameters as LayoutParams;
				int margins = p == null ? 0 : h ? p.LeftMargin + p.RightMargin : p.TopMargin + p.BottomMargin;
				if (p != null && p.Weight > 0) weights += p.Weight;
				int spec = p == null ? -2 : h ? p.Width : p.Height;
				sizes [i] = p != null && p.Weight > 0 && spec == 0 ? 0 : spec == LayoutParams.MatchParent && p != null && p.Weight > 0 ? 0 : shown [i].SizeIn (h, Math.Max (0, total - used));
				used += sizes [i] + margins;
			}
			int left = Math.Max (0, total - used);
			float sum = WeightSum > 0 ? WeightSum : weights;
			int pos = h ? PaddingLeft : PaddingTop;
			// With no weights, the layout's gravity places the line: centred (1) or at the end (5).
			int axis = h ? (int)Gravity & 7 : ((int)Gravity >> 4) & 7;
			if (weights == 0) pos += axis == 1 ? left / 2 : axis == 5 ? left : 0;
			for (int i = 0; i < shown.Count; i++) {
				var c = shown [i];
				var p = c.LayoutParameters as LayoutParams;
				if (p != null && p.Weight > 0 && sum > 0) sizes [i] += (int)(left * p.Weight / sum);
				int across = c.SizeIn (!h, cross);
				int lead = p == null ? 0 : h ? p.LeftMargin : p.TopMargin, trail = p == null ? 0 : h ? p.RightMargin : p.BottomMargin;
				int side = p == null ? 0 : h ? p.TopMargin : p.LeftMargin;
				int start = (h ? PaddingTop : PaddingLeft) + side;
				var g = p == null || p.Gravity == GravityFlags.NoGravity ? Gravity : p.Gravity;
				if (h && (g & GravityFlags.CenterVertical) != 0 && (g & GravityFlags.Top) != GravityFlags.Top) start = PaddingTop + (cross - across) / 2;
				if (!h && (g & GravityFlags.CenterHorizontal) != 0 && (g & GravityFlags.Left) != GravityFlags.Left) start = PaddingLeft + (cross - across) / 2;
				if (h) c.LayoutAt (pos + lead, start, sizes [i], across); else c.LayoutAt (start, pos + lead, across, sizes [i]);
				pos += lead + sizes [i] + trail;
			}
		}

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, float weight) : base (width, height) { Weight = weight; }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { var l = source as LayoutParams; if (l != null) { Weight = l.Weight; Gravity = l.Gravity; } }
			public float Weight { get; set; }
			public GravityFlags Gravity { get; set; } = GravityFlags.NoGravity;
		}
	}

	public enum LayoutRules
	{
		LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignBaseline = 4, AlignLeft = 5, AlignTop = 6, AlignRight = 7, AlignBottom = 8,
		AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15,
		AlignParentStart = 20, AlignParentEnd = 21
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }
		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected RelativeLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public GravityFlags Gravity { get; set; }
		public void SetGravity (GravityFlags gravity) { Gravity = gravity; }

		protected override bool CheckLayoutParams (ViewGroup.LayoutParams p) { return p is LayoutParams; }
		protected override ViewGroup.LayoutParams GenerateLayoutParams (ViewGroup.LayoutParams p) { return new LayoutParams (p); }

		/// <summary>Places the children by their parent rules and by siblings placed before them.</summary>
		internal override void LayoutChildren ()
		{
			int w = Width - PaddingLeft - PaddingRight, h = Height - PaddingTop - PaddingBottom;
			foreach (var c in Children) {
				if (c.Visibility == ViewStates.Gone) continue;
				var p = c.LayoutParameters as LayoutParams ?? new LayoutParams (-2, -2);
				int cw = c.SizeIn (true, w), ch = c.SizeIn (false, h);
				int x = PaddingLeft + p.LeftMargin, y = PaddingTop + p.TopMargin;
				Func<LayoutRules, View> anchor = r => p.rules [(int)r] == 0 ? null : Children.FirstOrDefault (s => s.Id == p.rules [(int)r]);
				if (p.Has (LayoutRules.AlignParentRight) || p.Has (LayoutRules.AlignParentEnd)) x = Width - PaddingRight - p.RightMargin - cw;
				if (p.Has (LayoutRules.AlignParentBottom)) y = Height - PaddingBottom - p.BottomMargin - ch;
				if (p.Has (LayoutRules.CenterInParent) || p.Has (LayoutRules.CenterHorizontal)) x = PaddingLeft + (w - cw) / 2;
				if (p.Has (LayoutRules.CenterInParent) || p.Has (LayoutRules.CenterVertical)) y = PaddingTop + (h - ch) / 2;
				var a = anchor (LayoutRules.RightOf); if (a != null) x = a.Right + p.LeftMargin;
				a = anchor (LayoutRules.LeftOf); if (a != null) x = a.Left - p.RightMargin - cw;
				var below = anchor (LayoutRules.Below); if (below != null) y = below.Bottom + p.TopMargin;
				a = anchor (LayoutRules.Above);
				// Below one sibling and above another, the view fills the space between them.
				if (a != null && below != null) ch = Math.Max (0, a.Top - p.BottomMargin - y);
				else if (a != null) y = a.Top - p.BottomMargin - ch;
				c.LayoutAt (x, y, cw, ch);
			}
		}

		public new class LayoutParams : MarginLayoutParams
		{
			internal readonly int [] rules = new int [22];
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { var r = source as LayoutParams; if (r != null) Array.Copy (r.rules, rules, rules.Length); }
			public void AddRule (LayoutRules verb) { rules [(int)verb] = -1; }
			public void AddRule (LayoutRules verb, int subject) { rules [(int)verb] = subject == 0 ? 0 : subject; }
			public void RemoveRule (LayoutRules verb) { rules [(int)verb] = 0; }
			public int [] GetRules () { return (int [])rules.Clone (); }
			internal bool Has (LayoutRules verb) { return rules [(int)verb] != 0; }
		}
	}

	/// <summary>A scroller: the scroll runs to its end at once.</summary>
	public class Scroller : Java.Lang.Object
	{
		public Scroller (Context context) : this (context, null) { }
		public Scroller (Context context, Android.Views.Animations.IInterpolator interpolator) { Interpolator = interpolator; }
		protected Scroller (IntPtr javaReference, JniHandleOwnership transfer) { }

		public Android.Views.Animations.IInterpolator Interpolator { get; }
		public int CurrX { get; private set; }
		public int CurrY { get; private set; }
		public int FinalX { get; private set; }
		public int FinalY { get; private set; }
		public int Duration { get; private set; }
		public bool IsFinished { get; private set; } = true;

		public virtual void StartScroll (int startX, int startY, int dx, int dy) { StartScroll (startX, startY, dx, dy, 250); }

		public virtual void StartScroll (int startX, int startY, int dx, int dy, int duration)
		{
			Duration = duration;
			CurrX = FinalX = startX + dx;
			CurrY = FinalY = startY + dy;
			IsFinished = true;
		}

		public bool ComputeScrollOffset () { return false; }
		public void ForceFinished (bool finished) { IsFinished = finished; }
		public void AbortAnimation () { IsFinished = true; }
	}

	public enum ToastLength { Short = 0, Long = 1 }

	/// <summary>A short message; the host lists the last one shown.</summary>
	public class Toast : Java.Lang.Object
	{
		public static string LastText { get; set; }
		string text;
		public static Toast MakeText (Context context, string text, ToastLength duration) { return new Toast { text = text }; }
		public void Show () { LastText = text; }
	}

	public interface IAdapter : Android.Runtime.IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public interface IListAdapter : IAdapter
	{
	}

	public interface ISpinnerAdapter : IAdapter
	{
		View GetDropDownView (int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		readonly List<DataSetObserver> observers = new List<DataSetObserver> ();

		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);

		public virtual View GetDropDownView (int position, View convertView, ViewGroup parent) { return GetView (position, convertView, parent); }
		public virtual int GetItemViewType (int position) { return 0; }
		public virtual int ViewTypeCount { get { return 1; } }
		public virtual bool HasStableIds { get { return false; } }
		public virtual bool IsEmpty { get { return Count == 0; } }

		public virtual void RegisterDataSetObserver (DataSetObserver observer) { observers.Add (observer); }
		public virtual void UnregisterDataSetObserver (DataSetObserver observer) { observers.Remove (observer); }

		public virtual void NotifyDataSetChanged ()
		{
			foreach (var o in observers.ToArray ()) o.OnChanged ();
		}
	}

	public abstract class AdapterView : ViewGroup
	{
		protected AdapterView (Context context) : base (context) { }
		protected AdapterView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public int FirstVisiblePosition { get; protected set; }

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;

		/// <summary>A tap on the item at position.</summary>
		public bool PerformItemClick (View view, int position, long id)
		{
			if (ItemClick == null) return false;
			ItemClick (this, new ItemClickEventArgs (this, view, position, id));
			return true;
		}
	}

	/// <summary>Lays its adapter's items out as children, all of them visible.</summary>
	public abstract class AbsListView : AdapterView
	{
		IListAdapter adapter;
		readonly Observer observer;

		protected AbsListView (Context context) : base (context) { observer = new Observer (this); }
		protected AbsListView (Context context, IAttributeSet attrs) : this (context) { }

		/// <summary>Items go down one column (or NumColumns of a grid), each as wide as its column.</summary>
		internal override void LayoutChildren ()
		{
			int cols = Math.Max (1, this is GridView ? ((GridView)this).NumColumns : 1), w = (Width - PaddingLeft - PaddingRight) / cols, y = PaddingTop, row = 0;
			for (int i = 0; i < ChildCount; i++) {
				var c = GetChildAt (i);
				int ch = c.SizeIn (false, Height);
				c.LayoutAt (PaddingLeft + (i % cols) * w, y, w, ch);
				row = Math.Max (row, ch);
				if (i % cols == cols - 1) { y += row; row = 0; }
			}
		}

		public virtual IListAdapter Adapter {
			get { return adapter; }
			set {
				if (adapter is BaseAdapter) ((BaseAdapter)adapter).UnregisterDataSetObserver (observer);
				adapter = value;
				if (adapter is BaseAdapter) ((BaseAdapter)adapter).RegisterDataSetObserver (observer);
				Fill ();
			}
		}

		/// <summary>Asks the adapter for every item's view, passing back the old view at that place.</summary>
		protected void Fill ()
		{
			var old = new List<View> ();
			for (int i = 0; i < ChildCount; i++) old.Add (GetChildAt (i));
			RemoveAllViews ();
			if (adapter == null) return;
			for (int i = 0; i < adapter.Count; i++) {
				var v = adapter.GetView (i, i < old.Count ? old [i] : null, this);
				if (v != null && v.Parent == null) AddView (v);
			}
		}

		class Observer : DataSetObserver
		{
			readonly AbsListView list;
			public Observer (AbsListView list) { this.list = list; }
			public override void OnChanged () { list.Fill (); }
		}

		public new class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
		}
	}

	public class GridView : AbsListView
	{
		public GridView (Context context) : base (context) { }
		public GridView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public int NumColumns { get; set; } = 1;
	}

	public class ListView : AbsListView
	{
		public ListView (Context context) : base (context) { }
		public ListView (Context context, IAttributeSet attrs) : base (context, attrs) { }
	}
}
