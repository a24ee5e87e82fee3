// Stand-in for Xamarin's Android.Support.V4.App binding (support library v4): fragments, their
// managers with a real back stack, and the fragment pager adapters.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.App
{
	using View = Android.Views.View;

	public class FragmentActivity : Android.App.Activity
	{
		FragmentManager manager;

		public FragmentActivity () { }

		public FragmentManager SupportFragmentManager { get { return manager ?? (manager = new FragmentManager (this, null)); } }

		const string FragmentsKey = "android:support:fragments";

		/// <summary>As Android: fragments saved with the activity's state come back here, new instances of their classes.</summary>
		protected override void OnCreate (Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			var state = savedInstanceState == null ? null : savedInstanceState.GetParcelable (FragmentsKey) as FragmentManagerState;
			if (state != null) SupportFragmentManager.RestoreAllState (state);
		}

		protected override void OnSaveInstanceState (Android.OS.Bundle outState)
		{
			base.OnSaveInstanceState (outState);
			outState.PutParcelable (FragmentsKey, SupportFragmentManager.SaveAllState ());
		}

		/// <summary>Pops the fragment back stack first; finishes when it is empty.</summary>
		public override void OnBackPressed ()
		{
			if (!SupportFragmentManager.PopBackStackImmediate ()) base.OnBackPressed ();
		}

		internal override void MoveFragments (int state) { SupportFragmentManager.MoveTo (state); }
	}

	public class Fragment : Java.Lang.Object
	{
		FragmentManager child;

		public Fragment () { }
		protected Fragment (IntPtr javaReference, JniHandleOwnership transfer) { }

		public FragmentActivity Activity { get; internal set; }
		public Context Context { get { return Activity; } }
		public Android.Content.Res.Resources Resources {
			get { if (Activity == null) throw new Java.Lang.IllegalStateException ("Fragment " + this + " not attached to Activity"); return Activity.Resources; }
		}
		public View View { get; internal set; }
		public Bundle Arguments { get; set; }
		public string Tag { get; internal set; }
		public int Id { get; internal set; }
		public FragmentManager FragmentManager { get; internal set; }
		public bool IsAdded { get { return Activity != null && FragmentManager != null && FragmentManager.Added.Contains (this); } }
		public bool IsHidden { get; internal set; }
		public bool IsDetached { get; internal set; }
		public bool IsVisible { get { return IsAdded && !IsHidden && View != null && View.Parent != null && View.Visibility == ViewStates.Visible; } }

		/// <summary>0 none, 1 created, 2 view created, 3 started, 4 resumed.</summary>
		internal int State;
		internal Bundle Saved;

		public FragmentManager ChildFragmentManager { get { return child ?? (child = new FragmentManager (null, this)); } }
		internal FragmentManager Child { get { return child; } }

		public virtual void OnAttach (Android.App.Activity activity) { }
		public virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
		public virtual void OnViewCreated (View view, Bundle savedInstanceState) { }
		public virtual void OnDetach () { }
		public virtual void OnSaveInstanceState (Bundle outState) { }
		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }

		public override string ToString () { return GetType ().Name + "{" + (Tag ?? "") + "}"; }
	}

	public class FragmentTransaction : Java.Lang.Object
	{
		internal enum Cmd { Add, Replace, Remove, Hide, Show, Detach, Attach }

		internal class Op
		{
			public Cmd Cmd;
			public Fragment Fragment;
			public int Container;
			public string Tag;
			public List<Fragment> Replaced = new List<Fragment> ();
		}

		internal readonly List<Op> Ops = new List<Op> ();
		readonly FragmentManager manager;
		internal bool ToBackStack;
		internal string Name;
		bool committed;

		internal FragmentTransaction (FragmentManager manager) { this.manager = manager; }

		FragmentTransaction Do (Cmd cmd, Fragment f, int container = 0, string tag = null)
		{
			Ops.Add (new Op { Cmd = cmd, Fragment = f, Container = container, Tag = tag });
			return this;
		}

		public FragmentTransaction Add (int containerViewId, Fragment fragment) { return Do (Cmd.Add, fragment, containerViewId); }
		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag) { return Do (Cmd.Add, fragment, containerViewId, tag); }
		public FragmentTransaction Replace (int containerViewId, Fragment fragment) { return Do (Cmd.Replace, fragment, containerViewId); }
		public FragmentTransaction Remove (Fragment fragment) { return Do (Cmd.Remove, fragment); }
		public FragmentTransaction Hide (Fragment fragment) { return Do (Cmd.Hide, fragment); }
		public FragmentTransaction Show (Fragment fragment) { return Do (Cmd.Show, fragment); }
		public FragmentTransaction Detach (Fragment fragment) { return Do (Cmd.Detach, fragment); }
		public FragmentTransaction Attach (Fragment fragment) { return Do (Cmd.Attach, fragment); }
		public FragmentTransaction AddToBackStack (string name) { ToBackStack = true; Name = name; return this; }

		/// <summary>Queues the transaction; it runs on the UI thread's next turn (or when the manager executes its pending work).</summary>
		public int Commit ()
		{
			if (committed) throw new Java.Lang.IllegalStateException ("commit already called");
			committed = true;
			manager.Enqueue (this);
			return ToBackStack ? manager.BackStackEntryCount : -1;
		}

		public void CommitNow ()
		{
			if (ToBackStack) throw new Java.Lang.IllegalStateException ("This transaction is already being added to the back stack");
			committed = true;
			manager.Run (this);
		}

		public void CommitNowAllowingStateLoss () { CommitNow (); }
	}

	/// <summary>What Android parcels of a fragment manager across recreation: its active fragments by
	/// class, with id, tag, arguments and saved state, and its back stack. Child managers are not kept.</summary>
	class FragmentManagerState : Java.Lang.Object, IParcelable
	{
		public class FragmentState { public Type Type; public int Id; public string Tag; public bool Added, Hidden, Detached; public Bundle Arguments, Saved; }
		public class OpState { public FragmentTransaction.Cmd Cmd; public int Fragment, Container; public string Tag; public List<int> Replaced; }
		public readonly List<FragmentState> Active = new List<FragmentState> ();
		public readonly List<KeyValuePair<string, List<OpState>>> BackStack = new List<KeyValuePair<string, List<OpState>>> ();
	}

	public class FragmentManager : Java.Lang.Object
	{
		public const int PopBackStackInclusive = 1;

		public interface IOnBackStackChangedListener : IJavaObject { void OnBackStackChanged (); }

		public interface IBackStackEntry : IJavaObject
		{
			string Name { get; }
		}

		class Entry : Java.Lang.Object, IBackStackEntry
		{
			public Entry (FragmentTransaction t) { Transaction = t; }
			public FragmentTransaction Transaction { get; }
			public string Name { get { return Transaction.Name; } }
		}

		readonly Android.App.Activity activity;
		internal readonly Fragment Parent;
		internal readonly List<Fragment> Added = new List<Fragment> ();
		readonly List<Fragment> active = new List<Fragment> ();
		readonly List<Entry> backStack = new List<Entry> ();
		readonly List<FragmentTransaction> pending = new List<FragmentTransaction> ();
		readonly List<IOnBackStackChangedListener> listeners = new List<IOnBackStackChangedListener> ();
		int state;
		bool executing;

		internal FragmentManager (Android.App.Activity activity, Fragment parent) { this.activity = activity; Parent = parent; }

		FragmentActivity Host { get { return (FragmentActivity)(activity ?? Parent.Activity); } }

		public int BackStackEntryCount { get { return backStack.Count; } }
		public IBackStackEntry GetBackStackEntryAt (int index) { return backStack [index]; }

		public FragmentTransaction BeginTransaction () { return new FragmentTransaction (this); }
		public void AddOnBackStackChangedListener (IOnBackStackChangedListener listener) { listeners.Add (listener); }

		public Fragment FindFragmentByTag (string tag)
		{
			return tag == null ? null : Added.LastOrDefault (f => f.Tag == tag) ?? active.LastOrDefault (f => f.Tag == tag);
		}

		internal void Enqueue (FragmentTransaction t)
		{
			pending.Add (t);
			UiThread.Post (() => ExecutePendingTransactions ());
		}

		public bool ExecutePendingTransactions ()
		{
			// Re-entry while a transaction is running returns false here. The support library's
			// FragmentManager instead throws IllegalStateException when it is already executing
			// transactions.
			if (executing) return false;
			bool any = false;
			while (pending.Count > 0) {
				var t = pending [0];
				pending.RemoveAt (0);
				Run (t);
				any = true;
			}
			return any;
		}

		internal void Run (FragmentTransaction t)
		{
			executing = true;
			try {
				if (t.ToBackStack) backStack.Add (new Entry (t));
				foreach (var op in t.Ops) Forward (op, t.ToBackStack);
			} finally {
				executing = false;
			}
			if (t.ToBackStack) Changed ();
		}

		void Changed ()
		{
			foreach (var l in listeners.ToList ()) l.OnBackStackChanged ();
		}

		void Forward (FragmentTransaction.Op op, bool kept)
		{
			var f = op.Fragment;
			switch (op.Cmd) {
			case FragmentTransaction.Cmd.Add:
				AddFragment (f, op.Container, op.Tag);
				break;
			case FragmentTransaction.Cmd.Replace:
				op.Replaced = Added.Where (x => x.Id == op.Container && x != f).ToList ();
				foreach (var old in op.Replaced) RemoveFragment (old);
				AddFragment (f, op.Container, op.Tag);
				break;
			case FragmentTransaction.Cmd.Remove: RemoveFragment (f); break;
			case FragmentTransaction.Cmd.Hide: SetHidden (f, true); break;
			case FragmentTransaction.Cmd.Show: SetHidden (f, false); break;
			case FragmentTransaction.Cmd.Detach: f.IsDetached = true; Added.Remove (f); Settle (f); break;
			case FragmentTransaction.Cmd.Attach: f.IsDetached = false; if (!Added.Contains (f)) Added.Add (f); Settle (f); break;
			}
		}

		void Reverse (FragmentTransaction.Op op)
		{
			var f = op.Fragment;
			switch (op.Cmd) {
			case FragmentTransaction.Cmd.Add: RemoveFragment (f); break;
			case FragmentTransaction.Cmd.Replace:
				RemoveFragment (f);
				foreach (var old in op.Replaced) AddFragment (old, old.Id, old.Tag);
				break;
			case FragmentTransaction.Cmd.Remove: AddFragment (f, f.Id, f.Tag); break;
			case FragmentTransaction.Cmd.Hide: SetHidden (f, false); break;
			case FragmentTransaction.Cmd.Show: SetHidden (f, true); break;
			case FragmentTransaction.Cmd.Detach: f.IsDetached = false; if (!Added.Contains (f)) Added.Add (f); Settle (f); break;
			case FragmentTransaction.Cmd.Attach: f.IsDetached = true; Added.Remove (f); Settle (f); break;
			}
		}

		void AddFragment (Fragment f, int container, string tag)
		{
			if (Added.Contains (f)) throw new Java.Lang.IllegalStateException ("Fragment already added: " + f);
			if (f.FragmentManager != null && f.FragmentManager != this && f.State > 0) throw new Java.Lang.IllegalStateException ("Fragment " + f + " is already in another manager");
			f.Id = container;
			if (tag != null) f.Tag = tag;
			f.FragmentManager = this;
			f.IsDetached = false;
			Added.Add (f);
			if (!active.Contains (f)) active.Add (f);
			Settle (f);
		}

		void RemoveFragment (Fragment f)
		{
			Added.Remove (f);
			Settle (f);
		}

		void SetHidden (Fragment f, bool hidden)
		{
			// Only the flag and the view's visibility change here. The library also calls
			// OnHiddenChanged on the fragment, and this stub declares no such callback.
			if (f.IsHidden == hidden) return;
			f.IsHidden = hidden;
			if (f.View != null) f.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
		}

		bool InBackStack (Fragment f) { return backStack.Any (e => e.Transaction.Ops.Any (o => o.Fragment == f || o.Replaced.Contains (f))); }

		int TargetOf (Fragment f)
		{
			if (state <= 0) return 0;
			if (Added.Contains (f) && !f.IsDetached) return state;
			return InBackStack (f) || f.IsDetached ? 1 : 0;
		}

		void Settle (Fragment f)
		{
			MoveFragment (f, TargetOf (f));
			if (f.State == 0 && !Added.Contains (f) && !InBackStack (f)) active.Remove (f);
		}

		/// <summary>Moves the manager (and so its fragments) to a lifecycle state of its host.</summary>
		internal void MoveTo (int newState)
		{
			state = newState;
			var all = active.ToList ();
			if (newState < 3) all.Reverse ();
			foreach (var f in all) Settle (f);
			if (newState >= 2) ExecutePendingTransactions ();
		}

		internal FragmentManagerState SaveAllState ()
		{
			ExecutePendingTransactions ();
			var s = new FragmentManagerState ();
			foreach (var f in active) {
				var saved = new Bundle ();
				f.OnSaveInstanceState (saved);
				s.Active.Add (new FragmentManagerState.FragmentState { Type = f.GetType (), Id = f.Id, Tag = f.Tag, Added = Added.Contains (f), Hidden = f.IsHidden, Detached = f.IsDetached, Arguments = f.Arguments, Saved = saved });
			}
			foreach (var e in backStack)
				s.BackStack.Add (new KeyValuePair<string, List<FragmentManagerState.OpState>> (e.Name, e.Transaction.Ops.Select (o => new FragmentManagerState.OpState {
					Cmd = o.Cmd, Fragment = active.IndexOf (o.Fragment), Container = o.Container, Tag = o.Tag, Replaced = o.Replaced.Select (r => active.IndexOf (r)).ToList () }).ToList ()));
			return s;
		}

		/// <summary>Makes the saved fragments again through their public parameterless constructors, as
		/// Android does; a class without one cannot be restored.</summary>
		internal void RestoreAllState (FragmentManagerState s)
		{
			var made = new List<Fragment> ();
			foreach (var fs in s.Active) {
				if (fs.Type.GetConstructor (Type.EmptyTypes) == null)
					throw new Java.Lang.RuntimeException ("Unable to instantiate fragment " + fs.Type.FullName + ": could not find Fragment constructor");
				var f = (Fragment)Activator.CreateInstance (fs.Type);
				f.Id = fs.Id; f.Tag = fs.Tag; f.IsHidden = fs.Hidden; f.IsDetached = fs.Detached; f.Arguments = fs.Arguments; f.Saved = fs.Saved;
				f.FragmentManager = this;
				active.Add (f);
				if (fs.Added) Added.Add (f);
				made.Add (f);
			}
			foreach (var e in s.BackStack) {
				var t = new FragmentTransaction (this) { ToBackStack = true, Name = e.Key };
				t.Ops.AddRange (e.Value.Select (o => new FragmentTransaction.Op { Cmd = o.Cmd, Fragment = made [o.Fragment], Container = o.Container, Tag = o.Tag, Replaced = o.Replaced.Select (i => made [i]).ToList () }));
				backStack.Add (new Entry (t));
			}
			foreach (var f in made) Settle (f);
		}

		/// <summary>Walks the fragment through its lifecycle one step at a time.</summary>
		void MoveFragment (Fragment f, int target)
		{
			// States 2 to 4 are passed without any callback in this stub. The library calls
			// OnActivityCreated, OnStart and OnResume on the way up, and this stub declares none
			// of them.
			while (f.State < target) {
				switch (f.State) {
				case 0:
					f.Activity = Host;
					f.FragmentManager = this;
					f.OnAttach (Host);
					f.OnCreate (f.Saved);
					break;
				case 1:
					ViewGroup container = null;
					if (f.Id != 0) {
						container = (activity != null ? activity.FindViewById (f.Id) : Parent.View == null ? null : Parent.View.FindViewById (f.Id)) as ViewGroup;
						if (container == null) throw new Java.Lang.IllegalArgumentException ("No view found for id 0x" + f.Id.ToString ("x") + " for fragment " + f);
					}
					f.View = f.OnCreateView (LayoutInflater.From (Host), container, f.Saved);
					if (f.View != null) {
						if (f.View.Parent is ViewGroup) ((ViewGroup)f.View.Parent).RemoveView (f.View);
						if (container != null) container.AddView (f.View);
						f.View.Visibility = f.IsHidden ? ViewStates.Gone : ViewStates.Visible;
						f.OnViewCreated (f.View, f.Saved);
					}
					break;
				}
				f.State++;
				if (f.Child != null) f.Child.MoveTo (f.State);
			}
			// The library calls OnPause, OnStop, OnDestroyView and OnDestroy on the way down. Here
			// only the view is taken out of its parent and OnDetach is called, so cleanup placed
			// in those callbacks never runs.
			while (f.State > target) {
				if (f.Child != null) f.Child.MoveTo (f.State - 1);
				switch (f.State) {
				case 2:
					if (f.View != null && f.View.Parent is ViewGroup) ((ViewGroup)f.View.Parent).RemoveView (f.View);
					f.View = null;
					break;
				case 1:
					f.OnDetach ();
					f.Activity = null;
					break;
				}
				f.State--;
			}
		}

		public void PopBackStack () { UiThread.Post (() => PopBackStackImmediate ()); }
		public bool PopBackStackImmediate () { return PopBackStackImmediate (null, 0); }

		/// <summary>Pops the entries above the last one named name (and that one too with PopBackStackInclusive).</summary>
		public bool PopBackStackImmediate (string name, int flags)
		{
			ExecutePendingTransactions ();
			int index;
			if (name == null && (flags & PopBackStackInclusive) == 0) {
				index = backStack.Count - 2;
				if (backStack.Count == 0) return false;
			} else {
				index = backStack.Count - 1;
				if (name != null) {
					while (index >= 0 && backStack [index].Name != name) index--;
					if (index < 0) return false;
				}
				if ((flags & PopBackStackInclusive) != 0) {
					index--;
					while (index >= 0 && name != null && backStack [index].Name == name) index--;
				}
			}
			if (index == backStack.Count - 1) return false;
			while (backStack.Count - 1 > index) {
				var e = backStack [backStack.Count - 1];
				backStack.RemoveAt (backStack.Count - 1);
				for (int i = e.Transaction.Ops.Count - 1; i >= 0; i--) Reverse (e.Transaction.Ops [i]);
			}
			Changed ();
			return true;
		}
	}

	/// <summary>
	/// The library's adapter also overrides SetPrimaryItem to set menu visibility and the
	/// user-visible hint of the current page's fragment. This stub's adapters have no primary item
	/// at all.
	/// </summary>
	public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		readonly FragmentManager manager;
		FragmentTransaction current;

		protected FragmentPagerAdapter (FragmentManager fm) { manager = fm; }

		public abstract Fragment GetItem (int position);
		public virtual long GetItemId (int position) { return position; }

		public override Java.Lang.Object InstantiateItem (ViewGroup container, int position)
		{
			if (current == null) current = manager.BeginTransaction ();
			string name = "android:switcher:" + container.Id + ":" + GetItemId (position);
			var f = manager.FindFragmentByTag (name);
			if (f != null) current.Attach (f);
			else {
				f = GetItem (position);
				current.Add (container.Id, f, name);
			}
			return f;
		}

		public override void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object)
		{
			if (current == null) current = manager.BeginTransaction ();
			current.Detach ((Fragment)@object);
		}

		public override void FinishUpdate (ViewGroup container)
		{
			if (current != null) { var t = current; current = null; t.CommitNowAllowingStateLoss (); }
		}

		public override bool IsViewFromObject (View view, Java.Lang.Object @object) { return ((Fragment)@object).View == view; }
	}

	public abstract class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		readonly FragmentManager manager;
		readonly List<Fragment> fragments = new List<Fragment> ();
		FragmentTransaction current;

		protected FragmentStatePagerAdapter (FragmentManager fm) { manager = fm; }
		protected FragmentStatePagerAdapter (IntPtr javaReference, JniHandleOwnership transfer) { }

		public abstract Fragment GetItem (int position);

		public override Java.Lang.Object InstantiateItem (ViewGroup container, int position)
		{
			if (position < fragments.Count && fragments [position] != null) return fragments [position];
			if (current == null) current = manager.BeginTransaction ();
			var f = GetItem (position);
			while (fragments.Count <= position) fragments.Add (null);
			fragments [position] = f;
			current.Add (container.Id, f);
			return f;
		}

		/// <summary>
		/// The library saves a removed page's fragment state and hands it back when that position
		/// is instantiated again, and SaveState returns it as a Bundle. Here a destroyed page is
		/// simply removed, so a later InstantiateItem builds a fresh fragment through GetItem with
		/// no saved state.
		/// </summary>
		public override void DestroyItem (ViewGroup container, int position, Java.Lang.Object @object)
		{
			if (current == null) current = manager.BeginTransaction ();
			var f = (Fragment)@object;
			int at = fragments.IndexOf (f);
			if (at >= 0) fragments [at] = null;
			current.Remove (f);
		}

		public override void FinishUpdate (ViewGroup container)
		{
			if (current != null) { var t = current; current = null; t.CommitNowAllowingStateLoss (); }
		}

		public override bool IsViewFromObject (View view, Java.Lang.Object @object) { return ((Fragment)@object).View == view; }
	}
}
