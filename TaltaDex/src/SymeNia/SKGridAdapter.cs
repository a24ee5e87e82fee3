/*
 * GridView adapter that forwards the item count, items and cell views to a delegate, holding both
 * the delegate and the grid through weak references. It keeps the last view built for position 0
 * and returns it unchanged when the grid passes that same view back for position 0, so the
 * delegate does not rebuild it. NotifyDataSetChanged drops that cached view and shifts every item
 * id. reloadCellAtIndex refreshes one visible cell in place.
 */
using System;

using Android.Content;
using Android.Widget;
using Android.Views;
using Android.Animation;
using Android.Graphics;

using Java.Lang;

using TaltaDex;

namespace SymeNia{
	public class SKGridAdapter : BaseAdapter
	{ 
		protected WeakReference weakDelegate;
		public SKGridAdapterDelegate AdapterDelegate{
			get{
				return (SKGridAdapterDelegate)SKUtils.getWeakObject (weakDelegate);
			}
			set{
				SKUtils.setWeakObject (ref this.weakDelegate, value);
			}
		} 

		protected WeakReference weakGrid; 
		protected GridView gridView{
			get{
				return (GridView)SKUtils.getWeakObject (this.weakGrid);
			}
			set{
				SKUtils.setWeakObject (ref this.weakGrid, value);
			}
		} 

		public bool isCacheEnabled {
			get;
			set;
		} = true;

		public SKGridAdapter(){

		}

		public SKGridAdapter(GridView gridView, SKGridAdapterDelegate adapterDelegate){
			this.AdapterDelegate = adapterDelegate;
			this.attachToGrid (gridView);

		}

		public SKGridAdapter(SKGridAdapterDelegate adapterDelegate){
			this.AdapterDelegate = adapterDelegate;
		}

		public void attachToGrid(GridView gridView){			
			if (gridView != null) {
				this.gridView = gridView;
				gridView.Adapter = this;
			}
		}

		private View cellZeroCache;

		public void flushCaches(){
			this.cellZeroCache = null;
		}

		public void reloadData(){
			this.NotifyDataSetChanged ();
		}
			
		private int itemsId;
		public override void NotifyDataSetChanged ()
		{
			this.flushCaches ();
			// Item ids are itemsId + position, so every reload moves all ids: after two reloads,
			// position 5 has id 2005 instead of 5.
			this.itemsId += 1000;
			base.NotifyDataSetChanged ();
		}

		public Android.Views.View getCellAtIndex(int position){
			if (this.gridView != null) {
				int firstVisiblePosition = this.gridView.FirstVisiblePosition;
				int wantedChild = position - firstVisiblePosition;
				// Children exist only for visible cells: with first visible position 10, position
				// 12 is child 2, and off-screen positions return null.
				if (wantedChild < 0 || wantedChild >= this.gridView.ChildCount) {
					return null;
				}
				return this.gridView.GetChildAt (wantedChild);
			}
			return null;
		}

		public void reloadCellAtIndex(int position){
			Android.Views.View cell = this.getCellAtIndex (position);
			if (cell != null) {
				bool oldEnable = this.isCacheEnabled;
				// The cache is switched off so the delegate refills the existing view even for
				// position 0; the previous setting is restored afterwards.
				this.isCacheEnabled = false;
				this.GetView (position, cell, (ViewGroup)cell.Parent);
				this.isCacheEnabled = oldEnable;
			}
		}

		public override int Count {
			get { 
				if (this.AdapterDelegate != null) {
					return this.AdapterDelegate.GetItemsCount (this.gridView);
				}
				return 0;
			}
		}

		public override Java.Lang.Object GetItem (int position)
		{
			if (this.AdapterDelegate != null) {
				return this.AdapterDelegate.GetItem (this.gridView, position);
			}
			return null;
		}

		public override long GetItemId (int position)
		{
			return this.itemsId + position;
		}

		public override Android.Views.View GetView (int position, Android.Views.View convertView, ViewGroup parent)
		{
			if (this.isCacheEnabled) {
				if (position == 0 && this.cellZeroCache != null && convertView == this.cellZeroCache) {
					return this.cellZeroCache;
				} else if (convertView == this.cellZeroCache) {
					this.cellZeroCache = null;
				}
			}
			if (this.AdapterDelegate != null) {
				Android.Views.View cell = this.AdapterDelegate.GetView (this.gridView, position, convertView, parent);

				if (this.isCacheEnabled && position == 0 && convertView != this.cellZeroCache) {
					this.cellZeroCache = cell;
				}

				return cell;
			}
			return null;
		}
	}
}
