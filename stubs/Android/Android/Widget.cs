// Stand-in for Xamarin's Android.Widget and Android.Database (Mono.Android).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Util;
using Android.Views;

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
	public class TextView : View
	{
		public TextView (Context context) : base (context) { }

		public string Text { get; set; } = "";
		public float TextSize { get; set; } = 14 * Android.Host.HostEnvironment.Density;
		public Typeface Typeface { get; private set; }
		public TypefaceStyle TypefaceStyle { get; private set; }

		public void SetTypeface (Typeface tf, TypefaceStyle style)
		{
			Typeface = tf;
			TypefaceStyle = style;
		}

		public void SetTextSize (ComplexUnitType unit, float size)
		{
			TextSize = TypedValue.ApplyDimension (unit, size, Context.Resources.DisplayMetrics);
		}
	}

	public class ImageView : View
	{
		public ImageView (Context context) : base (context) { }

		public Bitmap Bitmap { get; private set; }

		public void SetImageBitmap (Bitmap bm) { Bitmap = bm; }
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

		public int FirstVisiblePosition { get; protected set; }
	}

	/// <summary>Lays its adapter's items out as children, all of them visible.</summary>
	public abstract class AbsListView : AdapterView
	{
		IListAdapter adapter;
		readonly Observer observer;

		protected AbsListView (Context context) : base (context) { observer = new Observer (this); }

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
		public int NumColumns { get; set; } = 1;
	}

	public class ListView : AbsListView
	{
		public ListView (Context context) : base (context) { }
	}
}
