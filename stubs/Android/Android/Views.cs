// Stand-in for Xamarin's Android.Views (Mono.Android): views are objects with their state.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Host;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	public class View : Java.Lang.Object
	{
		public View (Context context) { Context = context; }

		public Context Context { get; }
		public int Id { get; set; } = -1;
		public Java.Lang.Object Tag { get; set; }
		public ViewStates Visibility { get; set; } = ViewStates.Visible;
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public IViewParent Parent { get; internal set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public int MeasuredWidth { get { return Width; } }
		public int MeasuredHeight { get { return Height; } }
	}

	public interface IViewParent : Android.Runtime.IJavaObject
	{
	}

	public class ViewGroup : View, IViewParent
	{
		readonly List<View> children = new List<View> ();

		public ViewGroup (Context context) : base (context) { }

		public int ChildCount { get { return children.Count; } }
		public View GetChildAt (int index) { return index >= 0 && index < children.Count ? children [index] : null; }

		public virtual void AddView (View child)
		{
			if (child.Parent != null) throw new Java.Lang.Exception ("The specified child already has a parent.");
			children.Add (child);
			child.Parent = this;
		}

		public virtual void RemoveView (View child)
		{
			if (children.Remove (child)) child.Parent = null;
		}

		public virtual void RemoveAllViews ()
		{
			foreach (var c in children) c.Parent = null;
			children.Clear ();
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1;
			public const int FillParent = -1;
			public const int WrapContent = -2;

			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}
	}

	public class Display : Java.Lang.Object
	{
		public void GetSize (Android.Graphics.Point outSize)
		{
			outSize.X = HostEnvironment.ScreenWidthPx;
			outSize.Y = HostEnvironment.ScreenHeightPx;
		}

		public int Width { get { return HostEnvironment.ScreenWidthPx; } }
		public int Height { get { return HostEnvironment.ScreenHeightPx; } }
	}

	public interface IWindowManager : Android.Runtime.IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	/// <summary>The host screen.</summary>
	public class WindowManagerImpl : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display ();
	}
}
