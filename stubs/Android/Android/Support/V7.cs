// Stand-in for Xamarin's Android.Support.V7.App (AppCompat) and Android.Support.V7.Widget
// (RecyclerView) bindings: a recycler view binds every item and lays them out by its manager.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.App
{
	public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
	{
		public AppCompatActivity () { }
		protected AppCompatActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Android.Support.V7.Widget
{
	public class RecyclerView : ViewGroup
	{
		public const int Horizontal = 0, Vertical = 1, NoPosition = -1;

		public abstract class Adapter : Java.Lang.Object
		{
			internal readonly List<RecyclerView> Views = new List<RecyclerView> ();

			protected Adapter () { }
			protected Adapter (IntPtr javaReference, JniHandleOwnership transfer) { }

			public abstract int ItemCount { get; }
			public abstract ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType);
			public abstract void OnBindViewHolder (ViewHolder holder, int position);
			public virtual void OnBindViewHolder (ViewHolder holder, int position, IList<Java.Lang.Object> payloads) { OnBindViewHolder (holder, position); }
			public virtual int GetItemViewType (int position) { return 0; }
			public virtual long GetItemId (int position) { return -1; }
			public bool HasStableIds { get; set; }
			public virtual void OnAttachedToRecyclerView (RecyclerView recyclerView) { }
			public virtual void OnDetachedFromRecyclerView (RecyclerView recyclerView) { }
			public virtual void OnViewRecycled (Java.Lang.Object holder) { }

			public void NotifyDataSetChanged () { foreach (var v in Views) v.Dirty (); }
			public void NotifyItemChanged (int position) { NotifyDataSetChanged (); }
			public void NotifyItemRangeChanged (int positionStart, int itemCount) { NotifyDataSetChanged (); }
			public void NotifyItemInserted (int position) { NotifyDataSetChanged (); }
			public void NotifyItemRangeInserted (int positionStart, int itemCount) { NotifyDataSetChanged (); }
			public void NotifyItemRemoved (int position) { NotifyDataSetChanged (); }
			public void NotifyItemRangeRemoved (int positionStart, int itemCount) { NotifyDataSetChanged (); }
			public void NotifyItemMoved (int fromPosition, int toPosition) { NotifyDataSetChanged (); }
		}

		public abstract class ViewHolder : Java.Lang.Object
		{
			protected ViewHolder (View itemView) { ItemView = itemView; }
			protected ViewHolder (IntPtr javaReference, JniHandleOwnership transfer) { }
			public View ItemView { get; }
			public int AdapterPosition { get; internal set; } = NoPosition;
			public int LayoutPosition { get { return AdapterPosition; } }
			public int Position { get { return AdapterPosition; } }
			public int OldPosition { get; internal set; } = NoPosition;
			public int ItemViewType { get; internal set; }
			public long ItemId { get; internal set; } = -1;
			public bool IsRecyclable { get; private set; } = true;
			public void SetIsRecyclable (bool recyclable) { IsRecyclable = recyclable; }
		}

		public class State : Java.Lang.Object
		{
			public int ItemCount { get; internal set; }
		}

		public abstract class ItemDecoration : Java.Lang.Object
		{
			public virtual void GetItemOffsets (Rect outRect, View view, RecyclerView parent, State state) { }
			public virtual void OnDraw (Canvas c, RecyclerView parent, State state) { }
		}

		public abstract class OnScrollListener : Java.Lang.Object
		{
			public virtual void OnScrolled (RecyclerView recyclerView, int dx, int dy) { }
			public virtual void OnScrollStateChanged (RecyclerView recyclerView, int newState) { }
		}

		/// <summary>Places the items: LinearLayoutManager in a line, GridLayoutManager in rows of SpanCount.</summary>
		public abstract class LayoutManager : Java.Lang.Object
		{
			internal RecyclerView Owner;
			public int ChildCount { get { return Owner == null ? 0 : Owner.ChildCount; } }
			public int ItemCount { get { return Owner == null || Owner.adapter == null ? 0 : Owner.adapter.ItemCount; } }
			public virtual bool CanScrollVertically () { return true; }
			public virtual bool CanScrollHorizontally () { return false; }
			public virtual void ScrollToPosition (int position) { if (Owner != null) Owner.First = position; }
			public View FindViewByPosition (int position) { var h = Owner == null ? null : Owner.FindViewHolderForAdapterPosition (position); return h == null ? null : h.ItemView; }
			public View GetChildAt (int index) { return Owner == null ? null : Owner.GetChildAt (index); }
			internal virtual int Columns { get { return 1; } }
			internal virtual bool IsHorizontal { get { return false; } }
		}

		readonly List<ItemDecoration> decorations = new List<ItemDecoration> ();
		readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener> ();
		readonly List<ViewHolder> holders = new List<ViewHolder> ();
		Adapter adapter;
		LayoutManager layout;
		bool dirty;
		internal int First;

		public RecyclerView (Context context) : base (context) { }
		public RecyclerView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected RecyclerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public bool HasFixedSize { get; private set; }
		public void SetHasFixedSize (bool hasFixedSize) { HasFixedSize = hasFixedSize; }
		public void SetItemViewCacheSize (int size) { }
		public bool NestedScrollingEnabled { get; set; } = true;
		public int ScrollState { get; private set; }

		public Adapter GetAdapter () { return adapter; }

		public virtual void SetAdapter (Adapter value)
		{
			if (adapter != null) { adapter.Views.Remove (this); adapter.OnDetachedFromRecyclerView (this); }
			RemoveAllViews ();
			holders.Clear ();
			adapter = value;
			if (adapter != null) { adapter.Views.Add (this); adapter.OnAttachedToRecyclerView (this); }
			Dirty ();
		}

		public LayoutManager GetLayoutManager () { return layout; }
		public virtual void SetLayoutManager (LayoutManager value) { layout = value; if (layout != null) layout.Owner = this; RequestLayout (); }
		public void AddItemDecoration (ItemDecoration decor) { decorations.Add (decor); RequestLayout (); }
		public void RemoveItemDecoration (ItemDecoration decor) { decorations.Remove (decor); RequestLayout (); }
		public void AddOnScrollListener (OnScrollListener listener) { scrollListeners.Add (listener); }
		public void RemoveOnScrollListener (OnScrollListener listener) { scrollListeners.Remove (listener); }
		public void ClearOnScrollListeners () { scrollListeners.Clear (); }

		public void ScrollToPosition (int position) { First = Math.Max (0, position); RequestLayout (); foreach (var l in scrollListeners.ToList ()) l.OnScrolled (this, 0, 0); }
		public void SmoothScrollToPosition (int position) { ScrollToPosition (position); }

		internal void Dirty () { dirty = true; RequestLayout (); }

		public ViewHolder FindViewHolderForAdapterPosition (int position) { return holders.FirstOrDefault (h => h.AdapterPosition == position); }
		public ViewHolder FindViewHolderForLayoutPosition (int position) { return FindViewHolderForAdapterPosition (position); }
		public ViewHolder GetChildViewHolder (View child) { return holders.FirstOrDefault (h => h.ItemView == child); }
		public int GetChildAdapterPosition (View child) { var h = GetChildViewHolder (child); return h == null ? NoPosition : h.AdapterPosition; }
		public int GetChildLayoutPosition (View child) { return GetChildAdapterPosition (child); }

		/// <summary>Creates (or reuses) a holder for every item and binds it, in order.</summary>
		void Bind ()
		{
			dirty = false;
			int count = adapter == null ? 0 : adapter.ItemCount;
			var old = holders.ToList ();
			holders.Clear ();
			RemoveAllViews ();
			for (int p = 0; p < count; p++) {
				int type = adapter.GetItemViewType (p);
				var h = old.FirstOrDefault (x => x.ItemViewType == type);
				if (h != null) old.Remove (h);
				else {
					h = adapter.OnCreateViewHolder (this, type);
					h.ItemViewType = type;
				}
				h.OldPosition = h.AdapterPosition;
				h.AdapterPosition = p;
				h.ItemId = adapter.GetItemId (p);
				adapter.OnBindViewHolder (h, p, new List<Java.Lang.Object> ());
				holders.Add (h);
				if (h.ItemView.Parent is ViewGroup) ((ViewGroup)h.ItemView.Parent).RemoveView (h.ItemView);
				AddView (h.ItemView);
			}
			foreach (var h in old) { h.AdapterPosition = NoPosition; adapter.OnViewRecycled (h); }
		}

		internal override void LayoutChildren ()
		{
			if (dirty) Bind ();
			if (layout == null) return;
			var state = new State { ItemCount = holders.Count };
			int cols = Math.Max (1, layout.Columns), inner = (layout.IsHorizontal ? Height : Width) - (layout.IsHorizontal ? PaddingTop + PaddingBottom : PaddingLeft + PaddingRight);
			int cell = inner / cols, along = 0, line = 0, start = 0;
			for (int i = 0; i < holders.Count; i++) {
				var v = holders [i].ItemView;
				var r = new Rect ();
				foreach (var d in decorations) { var o = new Rect (); d.GetItemOffsets (o, v, this, state); r.Left += o.Left; r.Top += o.Top; r.Right += o.Right; r.Bottom += o.Bottom; }
				int col = i % cols;
				if (layout.IsHorizontal) {
					int w = v.SizeIn (true, Width) , h = cols > 1 ? cell - r.Top - r.Bottom : v.SizeIn (false, inner - r.Top - r.Bottom);
					v.LayoutAt (PaddingLeft + along + r.Left, PaddingTop + col * cell + r.Top, w, h);
					line = Math.Max (line, w + r.Left + r.Right);
				} else {
					int w = cols > 1 ? cell - r.Left - r.Right : v.SizeIn (true, inner - r.Left - r.Right), h = v.SizeIn (false, Height);
					v.LayoutAt (PaddingLeft + col * cell + r.Left, PaddingTop + along + r.Top, w, h);
					line = Math.Max (line, h + r.Top + r.Bottom);
				}
				if (i == First - First % cols && col == 0) start = along;
				if (col == cols - 1 || i == holders.Count - 1) { along += line; line = 0; }
			}
			if (start != 0)
				foreach (var h in holders) {
					var v = h.ItemView;
					if (layout.IsHorizontal) v.LayoutAt (v.Left - start, v.Top, v.Width, v.Height); else v.LayoutAt (v.Left, v.Top - start, v.Width, v.Height);
				}
		}

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent); }
		protected override bool CheckLayoutParams (ViewGroup.LayoutParams p) { return p is LayoutParams; }
		protected override ViewGroup.LayoutParams GenerateLayoutParams (ViewGroup.LayoutParams p) { return new LayoutParams (p); }

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { }
		}
	}

	public class LinearLayoutManager : RecyclerView.LayoutManager
	{
		public const int Horizontal = 0, Vertical = 1;

		public LinearLayoutManager (Context context) : this (context, Vertical, false) { }
		public LinearLayoutManager (Context context, int orientation, bool reverseLayout) { Orientation = orientation; ReverseLayout = reverseLayout; }
		protected LinearLayoutManager (IntPtr javaReference, JniHandleOwnership transfer) { }

		public int Orientation { get; set; }
		public bool ReverseLayout { get; set; }
		public bool StackFromEnd { get; set; }
		internal override bool IsHorizontal { get { return Orientation == Horizontal; } }
		public override bool CanScrollVertically () { return Orientation == Vertical; }
		public override bool CanScrollHorizontally () { return Orientation == Horizontal; }
		protected virtual int GetExtraLayoutSpace (RecyclerView.State state) { return 0; }
		public void ScrollToPositionWithOffset (int position, int offset) { ScrollToPosition (position); }

		/// <summary>The first item whose view lies (partly) inside the list.</summary>
		public int FindFirstVisibleItemPosition ()
		{
			for (int i = 0; i < ChildCount; i++) { var v = GetChildAt (i); if (IsHorizontal ? v.Right > 0 : v.Bottom > 0) return Owner.GetChildAdapterPosition (v); }
			return RecyclerView.NoPosition;
		}

		public int FindLastVisibleItemPosition ()
		{
			for (int i = ChildCount - 1; i >= 0; i--) { var v = GetChildAt (i); if (IsHorizontal ? v.Left < Owner.Width : v.Top < Owner.Height) return Owner.GetChildAdapterPosition (v); }
			return RecyclerView.NoPosition;
		}

		public int FindFirstCompletelyVisibleItemPosition ()
		{
			for (int i = 0; i < ChildCount; i++) { var v = GetChildAt (i); if (IsHorizontal ? v.Left >= 0 : v.Top >= 0) return Owner.GetChildAdapterPosition (v); }
			return RecyclerView.NoPosition;
		}
	}

	public class GridLayoutManager : LinearLayoutManager
	{
		public abstract class SpanSizeLookup : Java.Lang.Object
		{
			public abstract int GetSpanSize (int position);
		}

		public GridLayoutManager (Context context, int spanCount) : base (context) { SpanCount = spanCount; }
		public GridLayoutManager (Context context, int spanCount, int orientation, bool reverseLayout) : base (context, orientation, reverseLayout) { SpanCount = spanCount; }

		int span;
		public int SpanCount { get { return span; } set { span = Math.Max (1, value); if (Owner != null) Owner.RequestLayout (); } }
		public void SetSpanSizeLookup (SpanSizeLookup lookup) { }
		internal override int Columns { get { return SpanCount; } }
	}
}
