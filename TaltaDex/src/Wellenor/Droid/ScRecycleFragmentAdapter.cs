using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using TaltaDex;
using Console = System.Console;
using Object = Java.Lang.Object;

namespace Wellenor.Droid
{
	/// <summary>
	/// FragmentStatePagerAdapter that keeps a bounded queue of created fragments and frees the
	/// oldest once the queue outgrows the pool size.
	/// </summary>
	public abstract class ScRecycleFragmentAdapter<T> : Android.Support.V4.App.FragmentStatePagerAdapter where T : BaseFragment, new()
	{
		protected SKLog log;
		protected int _pages;
		protected int _recycleIndex;
		protected int _recycleSize;
		protected FragmentManager _fragmentManager;

		protected bool _isSuspended = false;
		protected Queue<T> _fragmentQueue = new Queue<T>();

		protected ScRecycleFragmentAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		public ScRecycleFragmentAdapter(int pages, int recycleSize, FragmentManager fragmentManager) : base(fragmentManager)
		{
			log = new SKLog(this);
			_recycleSize = recycleSize;
			_fragmentManager = fragmentManager;
			_pages = pages;
		}

		protected abstract void RecycleFragmentAdapterForPage(T fragment, int page);


		protected virtual void WillInvalidateFragment(T fragment) {
		}

		protected void InvalidateFragment(T fragment, bool forceRemove)
		{
			WillInvalidateFragment(fragment);
			// Removal is done only when asked, because the pager itself removes fragments in other
			// paths.
			if (forceRemove && fragment.IsAdded)
			{
				var transaction = _fragmentManager.BeginTransaction();
				transaction.Remove(fragment);
				transaction.Commit();
			}

			// Page -1 tells the subclass to clear the fragment's content before it is disposed.
			RecycleFragmentAdapterForPage(fragment, -1);
			fragment.Dispose();
		}

		protected void AddFragment(T fragment)
		{
            lock (_fragmentQueue)
            {
                // The check runs before enqueuing, so the queue can hold recycleSize + 1 fragments
                // after the add.
                if (_fragmentQueue.Count > _recycleSize)
                {
                    T firstFragment = _fragmentQueue.Dequeue();
                    InvalidateFragment(firstFragment, false);
                }
                
                _fragmentQueue.Enqueue(fragment);
            }
		}

		protected void InvalidateAllFragments()
		{
            lock (_fragmentQueue)
            {
                while (_fragmentQueue.Count > 0)
                {
                    InvalidateFragment(_fragmentQueue.Dequeue(), false);
                }
            }
		}

		protected T recycleFragment() 
		{
			var fragment = new T();
			AddFragment(fragment);
			return fragment;
		}


		/// <summary>
		/// While suspended the pager sees no pages at all.
		/// </summary>
		public override int Count => _isSuspended ? 0 : _pages;

		public override Android.Support.V4.App.Fragment GetItem(int position)
		{
			var fragment = recycleFragment();
			RecycleFragmentAdapterForPage(fragment, position);
			return fragment;
		}

        public override int GetItemPosition(Java.Lang.Object objectValue)
        {
			// Fragment doesn't implement Post position, we're returning none, so recreate the Fragment at each swipe
			return PositionNone;
		}

		public override void DestroyItem(Android.Views.ViewGroup container, int position, Object objectValue)
		{
			T fragment = objectValue as T;
            // The base class takes the fragment off while its peer is still alive, and the fragment
            // leaves the pool, so it is not released a second time when the pool overflows.
            base.DestroyItem(container, position, objectValue);
            lock (_fragmentQueue)
            {
                for (int i = _fragmentQueue.Count; i > 0; i--)
                {
                    T queued = _fragmentQueue.Dequeue();
                    if (queued != fragment) _fragmentQueue.Enqueue(queued);
                }
            }
            InvalidateFragment(fragment, true);
		}



		public override IParcelable SaveState()
		{
			// No state is saved: null is returned, so pages are rebuilt from the adapter after
			// restore. The pooled fragments are kept, as the pager still shows them when the
			// activity only stops; Reset releases them when the pages are let go.
			return null;
		}

		public override void RestoreState(IParcelable state, Java.Lang.ClassLoader loader) {
		}

		public virtual void UpdateDatas()
		{
			// Fragments are released before notifying, so the pager recreates every item with the
			// new page mapping.
			InvalidateAllFragments();
			NotifyDataSetChanged();
		}

		public virtual void Reset()
		{
			InvalidateAllFragments();
		}
	}
}
