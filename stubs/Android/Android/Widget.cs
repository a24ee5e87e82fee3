// Stand-in for Xamarin's Android.Widget and Android.Database (Mono.Android).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Graphics.Drawables;
using System.Linq;

namespace Android.Database
{
	public abstract class DataSetObserver : Java.Lang.Object
	{
		public virtual void OnChanged () { }
	}
}

namespace Android.Widget
{
	public enum Orientation { Horizontal = 0, Vertical = 1 }

	public class TextView : View
	{
		public TextView (Context context) : base (context) { }
		public TextView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		string text = "";
		public string Text { get { return text; } set { text = value ?? ""; RequestLayout (); } }
		public float TextSize { get; set; } = 14 * Android.Host.HostEnvironment.Density;
		public Typeface Typeface { get; set; }
		public TypefaceStyle TypefaceStyle { get; private set; }
		public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Left;
		public int MaxLines { get; private set; } = int.MaxValue;

		/// <summary>
		/// The color is ignored here; Android's TextView stores it and draws the text in it.
		/// </summary>
		public void SetTextColor (Color color) { }
		public void SetMaxLines (int maxLines) { MaxLines = maxLines; }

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

	public class ImageView : View
	{
		public enum ScaleType { FitXy, FitCenter }

		public ImageView (Context context) : base (context) { }
		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public Drawable Drawable { get; private set; }

		/// <summary>The bitmap shown, if any.</summary>
		public Bitmap Bitmap { get { var b = Drawable as BitmapDrawable; return b == null ? null : b.Bitmap; } }

		public void SetImageBitmap (Bitmap bm) { SetImageDrawable (bm == null ? null : new BitmapDrawable (bm)); }
		public void SetImageResource (int resId) { SetImageDrawable (resId == 0 ? null : Context.Resources.GetDrawable (resId)); }
		public virtual void SetImageDrawable (Drawable drawable) { Drawable = drawable; RequestLayout (); }
		/// <summary>
		/// The scale type is ignored here; Android's ImageView stores it and uses it to fit the
		/// drawable.
		/// </summary>
		public void SetScaleType (ScaleType scaleType) { }

		internal override int ContentSize (bool horizontal, int room)
		{
			int s = Drawable == null ? 0 : horizontal ? Drawable.IntrinsicWidth : Drawable.IntrinsicHeight;
			return base.ContentSize (horizontal, room) + Math.Max (0, s);
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		public FrameLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (LayoutParams.MatchParent, LayoutParams.MatchParent); }
		protected override bool CheckLayoutParams (ViewGroup.LayoutParams p) { return p is LayoutParams; }
		protected override ViewGroup.LayoutParams GenerateLayoutParams (ViewGroup.LayoutParams p) { return new LayoutParams (p); }
		internal override GravityFlags GravityOf (ViewGroup.LayoutParams p) { var f = p as LayoutParams; return f == null ? GravityFlags.NoGravity : f.Gravity; }

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { var f = source as LayoutParams; if (f != null) Gravity = f.Gravity; }
			public GravityFlags Gravity { get; set; } = GravityFlags.NoGravity;
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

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
		LeftOf = 0, RightOf = 1, Above = 2, Below = 3,
		AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15,
		AlignParentEnd = 21
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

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
				// An anchor later in the child list is read with its position from the previous
				// pass, whereas Android sorts children by their rules so each anchor is placed
				// before the views that depend on it.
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
			internal bool Has (LayoutRules verb) { return rules [(int)verb] != 0; }
		}
	}

	/// <summary>A scroller: nothing is animated; the pager places its pages itself.</summary>
	public class Scroller : Java.Lang.Object
	{
		public Scroller (Context context) : this (context, null) { }
		public Scroller (Context context, Android.Views.Animations.IInterpolator interpolator) { }

		public virtual void StartScroll (int startX, int startY, int dx, int dy) { StartScroll (startX, startY, dx, dy, 250); }

		/// <summary>
		/// Nothing is recorded here; Android's Scroller stores the start, distance and duration for
		/// later scroll-offset computations.
		/// </summary>
		public virtual void StartScroll (int startX, int startY, int dx, int dy, int duration) { }
	}

	public interface IAdapter : Android.Runtime.IJavaObject
	{
		int Count { get; }
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public interface IListAdapter : IAdapter
	{
	}

	public interface ISpinnerAdapter : IAdapter
	{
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
				// Only BaseAdapter adapters get the observer here, so changes in other adapters
				// never refill the list; Android registers its observer with any adapter.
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
				// The view that sat at the same index is handed back as convertView whatever its
				// item view type, whereas Android's recycler hands back only a view of the
				// matching type.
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
		public int NumColumns { get; set; } = 1;
	}

	public class ListView : AbsListView
	{
		public ListView (Context context) : base (context) { }
	}
}
