// Stand-in for Xamarin's Android.Support.V7.Widget (RecyclerView) binding: a recycler view binds every item and lays them out by its manager.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
	public class RecyclerView : ViewGroup
	{
		public const int NoPosition = -1;

		public abstract class Adapter : Java.Lang.Object
		{
			internal readonly List<RecyclerView> Views = new List<RecyclerView> ();

			protected Adapter () { }

			public abstract int ItemCount { get; }
			public abstract ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType);
			public abstract void OnBindViewHolder (ViewHolder holder, int position);
			public virtual int GetItemViewType (int position) { return 0; }
			public virtual void OnAttachedToRecyclerView (RecyclerView recyclerView) { }

			public void NotifyDataSetChanged () { foreach (var v in Views) v.Dirty (); }
		}

		public abstract class ViewHolder : Java.Lang.Object
		{
			protected ViewHolder (View itemView) { ItemView = itemView; }
			public View ItemView { get; }
			public int AdapterPosition { get; internal set; } = NoPosition;
			public int Position { get { return AdapterPosition; } }
			public int ItemViewType { get; internal set; }
		}

		public class State : Java.Lang.Object
		{
		}

		public abstract class ItemDecoration : Java.Lang.Object
		{
			public virtual void GetItemOffsets (Rect outRect, View view, RecyclerView parent, State state) { }
		}

		/// <summary>Places the items: LinearLayoutManager in a line, GridLayoutManager in rows of SpanCount.</summary>
		public abstract class LayoutManager : Java.Lang.Object
		{
			internal RecyclerView Owner;
			internal virtual int Columns { get { return 1; } }
			internal virtual bool IsHorizontal { get { return false; } }
		}

		readonly List<ItemDecoration> decorations = new List<ItemDecoration> ();
		readonly List<ViewHolder> holders = new List<ViewHolder> ();
		Adapter adapter;
		LayoutManager layout;
		bool dirty;

		public RecyclerView (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public virtual void SetAdapter (Adapter value)
		{
			if (adapter != null) adapter.Views.Remove (this);
			RemoveAllViews ();
			holders.Clear ();
			adapter = value;
			if (adapter != null) { adapter.Views.Add (this); adapter.OnAttachedToRecyclerView (this); }
			Dirty ();
		}

		public virtual void SetLayoutManager (LayoutManager value) { layout = value; if (layout != null) layout.Owner = this; RequestLayout (); }
		public void AddItemDecoration (ItemDecoration decor) { decorations.Add (decor); RequestLayout (); }

		internal void Dirty () { dirty = true; RequestLayout (); }

		public ViewHolder FindViewHolderForAdapterPosition (int position) { return holders.FirstOrDefault (h => h.AdapterPosition == position); }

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
				h.AdapterPosition = p;
				adapter.OnBindViewHolder (h, p);
				holders.Add (h);
				if (h.ItemView.Parent is ViewGroup) ((ViewGroup)h.ItemView.Parent).RemoveView (h.ItemView);
				AddView (h.ItemView);
			}
			foreach (var h in old) h.AdapterPosition = NoPosition;
		}

		internal override void LayoutChildren ()
		{
			if (dirty) Bind ();
			if (layout == null) return;
			var state = new State ();
			int cols = Math.Max (1, layout.Columns), inner = (layout.IsHorizontal ? Height : Width) - (layout.IsHorizontal ? PaddingTop + PaddingBottom : PaddingLeft + PaddingRight);
			int cell = inner / cols, along = 0, line = 0;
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
				if (col == cols - 1 || i == holders.Count - 1) { along += line; line = 0; }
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
		/// <summary>
		/// reverseLayout is ignored in this stub; the library lays items out from the end when it
		/// is true.
		/// </summary>
		public LinearLayoutManager (Context context, int orientation, bool reverseLayout) { Orientation = orientation; }

		public int Orientation { get; set; }
		internal override bool IsHorizontal { get { return Orientation == Horizontal; } }
		protected virtual int GetExtraLayoutSpace (RecyclerView.State state) { return 0; }
	}

	public class GridLayoutManager : LinearLayoutManager
	{
		public GridLayoutManager (Context context, int spanCount) : base (context) { SpanCount = spanCount; }
		public GridLayoutManager (Context context, int spanCount, int orientation, bool reverseLayout) : base (context, orientation, reverseLayout) { SpanCount = spanCount; }

		int span;
		/// <summary>
		/// A span count below 1 is raised to 1 here. The library's GridLayoutManager throws
		/// IllegalArgumentException for it instead.
		/// </summary>
		public int SpanCount { get { return span; } set { span = Math.Max (1, value); if (Owner != null) Owner.RequestLayout (); } }
		internal override int Columns { get { return SpanCount; } }
	}
}
