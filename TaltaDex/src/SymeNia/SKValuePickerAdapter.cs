/*
 * Shows a list of picker items as plain TextViews in a spinner, each item carrying display text
 * plus either an int id or a string key. The adapter keeps its own observer list, and only
 * assigning dataSource notifies it, so edits made inside the current list show after dataSource is
 * assigned again. GetView and GetDropDownView build views the same way, and a weakly held delegate
 * can style each new view. The final flag tells the delegate whether the view is for the
 * drop-down.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using TaltaDex;
using System;
using System.Collections.Generic;
using Android.Database;

namespace SymeNia{

	/// <summary>
	/// The display text is value; each constructor sets either id or key, leaving the other at 0 or
	/// null.
	/// </summary>
	public class SKValuePickerItem{
		public string value {
			get;
			set;
		}
		public int id {
			get;
			set;
		}
		public string key {
			get;
			set;
		}
		public SKValuePickerItem(){
			
		}
		public SKValuePickerItem(int id, string value){
			this.id = id;
			this.value = value;
		}
		public SKValuePickerItem(string key, string value){
			this.key = key;
			this.value = value;
		}
	}

	public class SKValuePickerAdapter : BaseAdapter, ISpinnerAdapter
	{

		protected List<SKValuePickerItem> _dataSource;
		protected Context _ctx;
		/// <summary>
		/// Filled and emptied only through the Register and Unregister overrides below; only the
		/// dataSource setter notifies them.
		/// </summary>
		protected List<DataSetObserver> _observers = new List<DataSetObserver> ();

		protected WeakReference weakDelegate;
		public SKValuePickerAdapterDelegate layoutDelegate {
			get{
				return (SKValuePickerAdapterDelegate)SKUtils.getWeakObject (weakDelegate);
			}
			set{
				SKUtils.setWeakObject (ref this.weakDelegate, value);
			}
		} 

		public SKValuePickerAdapter(Context ctx, SKValuePickerAdapterDelegate layoutDelegate = null){
			this._ctx = ctx;
			this.layoutDelegate = layoutDelegate;
		}

		public List<SKValuePickerItem> dataSource {
			get {
				return this._dataSource;
			}
			set {
				// Setting a new list tells every registered observer so the spinner and its
				// drop-down refresh.
				this._dataSource = value;
				foreach (DataSetObserver observer in this._observers) {
					observer.OnChanged ();
				}
			}
		}

		/// <summary>
		/// Bounds-checked lookup: it returns null for a missing list or an out-of-range index, such
		/// as index 3 in a three-item list.
		/// </summary>
		public SKValuePickerItem getPickerItemAtIndex(int index){
			if (this._dataSource != null && index >= 0 && index < this._dataSource.Count) {
				return this._dataSource [index];
			}
			return null;
		}
		public override Java.Lang.Object GetItem (int position)
		{
			// No range or null check here, unlike getPickerItemAtIndex; the position must be
			// valid.
			return this._dataSource [position].value;
		}

		public override long GetItemId (int position)
		{
			// Items made with a key only have id 0.
			return this._dataSource [position].id;
		}

		public override Android.Views.View GetView (int position, Android.Views.View convertView, ViewGroup parent)
		{
			// The cast assumes a recycled view is a TextView made here, which holds because
			// ViewTypeCount is 1.
			TextView tv = (TextView)convertView;
			if (tv == null) {
				tv = new TextView (this._ctx);

				tv.LayoutParameters = new AbsListView.LayoutParams(AbsListView.LayoutParams.MatchParent, AbsListView.LayoutParams.MatchParent);

				if (this.layoutDelegate != null) {
					// The delegate styles only newly made views; reused ones keep their earlier
					// styling.
					this.layoutDelegate.valuePickerAdapterCustomizeTextView (this, tv, parent, false);
				}
			}

			tv.Text = this._dataSource [position].value;

			return tv;
		}

		public override int Count {
			get { 
				if (this._dataSource != null) {
					return this._dataSource.Count;
				}
				return 0;
			}
		}

		/// <summary>
		/// Same as GetView, except the delegate is told this is a drop-down row.
		/// </summary>
		public override Android.Views.View GetDropDownView (int position, Android.Views.View convertView, ViewGroup parent)
		{
			TextView tv = (TextView)convertView;
			if (tv == null) {
				tv = new TextView (this._ctx);

				tv.LayoutParameters = new AbsListView.LayoutParams(AbsListView.LayoutParams.MatchParent, AbsListView.LayoutParams.MatchParent);

				if (this.layoutDelegate != null) {
					this.layoutDelegate.valuePickerAdapterCustomizeTextView (this, tv, parent, true);
				}
			}

			tv.Text = this._dataSource [position].value;

			return tv;
		}

		public override int GetItemViewType (int position)
		{
			return 0;
		}
			

		public override void RegisterDataSetObserver (DataSetObserver observer)
		{
			this._observers.Add (observer);
		}

		public override void UnregisterDataSetObserver (DataSetObserver observer)
		{
			this._observers.Remove (observer);
		}

		/// <summary>
		/// Ids are not stable because they can repeat, for example 0 on every key-based item.
		/// </summary>
		public override bool HasStableIds {
			get {
				return false;
			}
		}

		public override bool IsEmpty {

			get {
				// A null list counts as empty, matching Count returning 0.
				return this._dataSource == null || this._dataSource.Count == 0;
			}
		}

		public override int ViewTypeCount {
			get {
				return 1;
			}
		}

	}
}
