// Stand-in for Xamarin's Android.Support.V4.View and .V4.Widget bindings (support
// library v4): ViewPager with its adapters and listeners, DrawerLayout.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.View
{
	using View = Android.Views.View;

	public abstract class PagerAdapter : Java.Lang.Object
	{
		public const int PositionUnchanged = -1;
		public const int PositionNone = -2;

		internal event Action Changed;

		protected PagerAdapter () { }

		public abstract int Count { get; }
		public abstract bool IsViewFromObject (View view, Java.Lang.Object @object);

		public virtual Java.Lang.Object InstantiateItem (ViewGroup container, int position) { throw new Java.Lang.UnsupportedOperationException ("Required method instantiateItem was not overridden"); }
		public virtual void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object) { throw new Java.Lang.UnsupportedOperationException ("Required method destroyItem was not overridden"); }
		public virtual void FinishUpdate (ViewGroup container) { }
		public virtual int GetItemPosition (Java.Lang.Object @object) { return PositionUnchanged; }
		public virtual float GetPageWidth (int position) { return 1f; }
		public virtual IParcelable SaveState () { return null; }
		public virtual void RestoreState (IParcelable state, Java.Lang.ClassLoader loader) { }

		public virtual void NotifyDataSetChanged () { if (Changed != null) Changed (); }
	}

	public class ViewPager : ViewGroup
	{
		public const int ScrollStateIdle = 0, ScrollStateDragging = 1, ScrollStateSettling = 2;

		public interface IOnPageChangeListener : IJavaObject
		{
			void OnPageScrollStateChanged (int state);
			void OnPageScrolled (int position, float positionOffset, int positionOffsetPixels);
			void OnPageSelected (int position);
		}

		/// <summary>The scroller that runs page moves; apps replace it through JNIEnv.SetField.</summary>
		[Register ("mScroller")]
		Scroller mScroller;

		class Item { public Java.Lang.Object Object; public int Position; }

		readonly List<Item> items = new List<Item> ();
		readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener> ();
		PagerAdapter adapter;
		int current, offscreen = 1;
		float downX;
		bool dragging, firstLayout = true;

		public ViewPager (Context context) : base (context) { mScroller = new Scroller (context); }
		public ViewPager (Context context, IAttributeSet attrs) : base (context, attrs) { mScroller = new Scroller (context); }

		public PagerAdapter Adapter {
			get { return adapter; }
			set {
				if (adapter != null) {
					adapter.Changed -= DataSetChanged;
					foreach (var i in items) adapter.DestroyItem (this, i.Position, i.Object);
					adapter.FinishUpdate (this);
					items.Clear ();
				}
				adapter = value;
				current = ScrollX = 0;
				firstLayout = true;
				if (adapter != null) { adapter.Changed += DataSetChanged; Populate (); }
			}
		}

		public int CurrentItem { get { return current; } set { SetCurrentItem (value, false); } }
		public int OffscreenPageLimit { get { return offscreen; } set { offscreen = Math.Max (1, value); Populate (); } }

		public void AddOnPageChangeListener (IOnPageChangeListener listener) { listeners.Add (listener); }

		/// <summary>Moves to the page; a smooth move runs through the scroller and ends at once. Before
		/// the first layout the pager only takes the page, and scrolls to it when it is laid out.</summary>
		public void SetCurrentItem (int item, bool smoothScroll)
		{
			if (adapter == null || adapter.Count == 0) return;
			item = Math.Max (0, Math.Min (adapter.Count - 1, item));
			bool changed = item != current;
			if (smoothScroll && changed) {
				Scrolled (ScrollStateSettling);
				if (mScroller != null) mScroller.StartScroll (current * Width, 0, (item - current) * Width, 0);
			}
			current = item;
			Populate ();
			if (changed)
				foreach (var l in listeners.ToList ()) l.OnPageSelected (item);
			if (!firstLayout) ScrolledTo (item);
			if (smoothScroll && changed) Scrolled (ScrollStateIdle);
			RequestLayout ();
		}

		/// <summary>Scrolls to the page's start (ScrollX = page x width) and reports it settled there.</summary>
		void ScrolledTo (int item)
		{
			ScrollX = item * Width;
			foreach (var l in listeners.ToList ()) l.OnPageScrolled (item, 0f, 0);
		}

		void Scrolled (int state)
		{
			foreach (var l in listeners.ToList ()) l.OnPageScrollStateChanged (state);
		}

		/// <summary>Keeps the pages within OffscreenPageLimit of the current one instantiated.</summary>
		void Populate ()
		{
			if (adapter == null) return;
			int count = adapter.Count;
			if (current >= count) current = Math.Max (0, count - 1);
			int from = Math.Max (0, current - offscreen), to = Math.Min (count - 1, current + offscreen);
			foreach (var i in items.Where (i => i.Position < from || i.Position > to).ToList ()) {
				items.Remove (i);
				adapter.DestroyItem (this, i.Position, i.Object);
			}
			for (int p = from; p <= to; p++)
				if (!items.Any (i => i.Position == p)) items.Add (new Item { Position = p, Object = adapter.InstantiateItem (this, p) });
			items.Sort ((a, b) => a.Position.CompareTo (b.Position));
			adapter.FinishUpdate (this);
			RequestLayout ();
		}

		void DataSetChanged ()
		{
			foreach (var i in items.ToList ()) {
				int p = adapter.GetItemPosition (i.Object);
				if (p == PagerAdapter.PositionUnchanged) continue;
				items.Remove (i);
				if (p == PagerAdapter.PositionNone) adapter.DestroyItem (this, i.Position, i.Object);
				else items.Add (new Item { Position = p, Object = i.Object });
			}
			adapter.FinishUpdate (this);
			Populate ();
		}

		/// <summary>The page position a child view belongs to, or -1.</summary>
		public int PositionOf (View child)
		{
			var i = items.FirstOrDefault (x => adapter.IsViewFromObject (child, x.Object));
			return i == null ? -1 : i.Position;
		}

		/// <summary>Lays the pages side by side, the current one in view.</summary>
		internal override void LayoutChildren ()
		{
			foreach (var c in Children) {
				int p = PositionOf (c);
				if (p < 0) { c.LayoutAt (0, 0, Width, Height); continue; }
				float x = 0;
				for (int k = current; k < p; k++) x += adapter.GetPageWidth (k);
				for (int k = p; k < current; k++) x -= adapter.GetPageWidth (k);
				c.LayoutAt ((int)(x * Width), 0, (int)(adapter.GetPageWidth (p) * Width), Height);
			}
			if (firstLayout && Width > 0) { firstLayout = false; ScrolledTo (current); }
		}

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (); }
		protected override bool CheckLayoutParams (ViewGroup.LayoutParams p) { return p is LayoutParams; }
		protected override ViewGroup.LayoutParams GenerateLayoutParams (ViewGroup.LayoutParams p) { return new LayoutParams (); }

		/// <summary>A pager with an id saves its adapter's state (PagerAdapter.SaveState), as Android's.</summary>
		internal override void SaveHierarchyState ()
		{
			base.SaveHierarchyState ();
			// The Parcelable returned by SaveState is dropped here, and RestoreState is never
			// called. The library keeps it in the pager's saved state and passes it back to the
			// adapter on restore.
			if (Id != -1 && adapter != null) adapter.SaveState ();
		}

		/// <summary>Takes a horizontal drag away from the children.</summary>
		public override bool OnInterceptTouchEvent (MotionEvent ev)
		{
			if (ev.ActionMasked == MotionEventActions.Down) { downX = ev.GetX (); dragging = false; }
			// The library measures the drag against the device's scaled paging touch slop; this
			// stub uses a fixed 16 pixels.
			if (ev.ActionMasked == MotionEventActions.Move && Math.Abs (ev.GetX () - downX) > 16) dragging = true;
			return dragging;
		}

		/// <summary>A swipe of a third of the width turns the page.</summary>
		public override bool OnTouchEvent (MotionEvent e)
		{
			// The library scrolls the pages with the finger during a move and reports
			// OnPageScrolled as it goes. Here nothing moves until the finger lifts.
			switch (e.ActionMasked) {
			case MotionEventActions.Down: downX = e.GetX (); dragging = true; Scrolled (ScrollStateDragging); break;
			case MotionEventActions.Up:
				float dx = e.GetX () - downX;
				dragging = false;
				if (Math.Abs (dx) > Width / 3f) SetCurrentItem (current + (dx < 0 ? 1 : -1), true);
				Scrolled (ScrollStateIdle);
				break;
			}
			return true;
		}

		public new class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams () : base (MatchParent, MatchParent) { }
		}
	}
}

namespace Android.Support.V4.Widget
{
	using View = Android.Views.View;

	/// <summary>A drawer layout: the first child is the content, children with a layout_gravity are drawers.</summary>
	public class DrawerLayout : ViewGroup
	{
		public const int LockModeLockedClosed = 1;

		readonly HashSet<View> open = new HashSet<View> ();

		public DrawerLayout (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public void SetScrimColor (Color color) { }
		/// <summary>
		/// The lock mode is ignored here. In the library, LockModeLockedClosed stops the user from
		/// swiping the drawer open.
		/// </summary>
		public void SetDrawerLockMode (int lockMode) { }

		static bool IsDrawer (View v) { var p = v.LayoutParameters as LayoutParams; return p != null && p.Gravity != GravityFlags.NoGravity; }

		public void OpenDrawer (View drawerView)
		{
			if (!IsDrawer (drawerView)) throw new Java.Lang.IllegalArgumentException ("View " + drawerView + " is not a sliding drawer");
			if (open.Add (drawerView)) RequestLayout ();
		}

		public void CloseDrawer (View drawerView)
		{
			// A view that is not a drawer is ignored here. The library's CloseDrawer throws
			// IllegalArgumentException for it, as OpenDrawer does. The library also animates
			// opening and closing, while here it takes effect at the next layout.
			if (open.Remove (drawerView)) RequestLayout ();
		}

		public bool IsDrawerOpen (View drawer) { return open.Contains (drawer); }

		/// <summary>The content fills the layout; an open drawer lies over its side, a closed one off screen.</summary>
		internal override void LayoutChildren ()
		{
			foreach (var c in Children) {
				if (c.Visibility == ViewStates.Gone) continue;
				if (!IsDrawer (c)) { c.LayoutAt (0, 0, Width, Height); continue; }
				int w = c.SizeIn (true, Width);
				bool right = ((int)((LayoutParams)c.LayoutParameters).Gravity & 7) == (int)GravityFlags.Right || ((LayoutParams)c.LayoutParameters).Gravity == GravityFlags.End;
				int x = right ? (open.Contains (c) ? Width - w : Width) : (open.Contains (c) ? 0 : -w);
				c.LayoutAt (x, 0, w, Height);
			}
		}

		protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams () { return new LayoutParams (LayoutParams.MatchParent, LayoutParams.MatchParent); }
		protected override bool CheckLayoutParams (ViewGroup.LayoutParams p) { return p is LayoutParams; }
		protected override ViewGroup.LayoutParams GenerateLayoutParams (ViewGroup.LayoutParams p) { return new LayoutParams (p); }

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (ViewGroup.LayoutParams source) : base (source) { var d = source as LayoutParams; if (d != null) Gravity = d.Gravity; }
			public GravityFlags Gravity { get; set; }
		}
	}
}
