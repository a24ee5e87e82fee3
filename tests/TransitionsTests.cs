/*
 * Tests the Com.Eltarel.Transitions binding on a test host. Open launches a ShelfActivity, lays it
 * out, and prepares a PhotoFragment from the thumbnail before committing it into container 7. The
 * fragment starts the enter transition when its view is created and keeps the exit object it gets
 * back. The back-key tests then drive that object through Back and UiThread.Wait. The field a is
 * shared by Open, the tests and Dispose.
 */
using System;
using System.IO;
using System.Linq;
using Android.Graphics;
using Android.Host;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Com.Eltarel.Transitions;
using Com.Eltarel.Transitions.Core;
using Com.Eltarel.Transitions.Fragment;
using Xunit;
using Fragment = Android.Support.V4.App.Fragment;

namespace Wellenor.Tests
{
	/// <summary>The Com.Eltarel.Transitions binding as an app calls it, reaching the library's replacement through JNIEnv.</summary>
	public class TransitionsTests : IDisposable
	{
		/// <summary>
		/// Set by Open. It stays null in tests that never call Open, so Dispose then has nothing to
		/// finish.
		/// </summary>
		ShelfActivity a;

		/// <summary>
		/// Registering the Java classes in the constructor runs it before every test, since xUnit
		/// builds a new instance for each one.
		/// </summary>
		public TransitionsTests () { TestHost.Init (); EltarelTransitions.JavaClasses.Register (); }

		/// <summary>
		/// After finishing the activity, RunDue lets the UI-thread work that was queued by Finish
		/// run before the next test starts.
		/// </summary>
		public void Dispose () { if (a != null) { a.Finish (); UiThread.RunDue (); } }

		/// <summary>A thumbnail at (200, 60), 100x80, beside a fragment container at (300, 0), 600x500.</summary>
		class ShelfActivity : FragmentActivity
		{
			public ImageView Thumb;

			protected override void OnCreate (Bundle savedInstanceState)
			{
				var row = new LinearLayout (this);
				// The 200-wide spacer and the 60 top margin on the next line put the thumbnail at
				// (200, 60). These are the numbers the launcher test expects.
				row.AddView (new View (this), new LinearLayout.LayoutParams (200, 10));
				row.AddView (Thumb = new ImageView (this), new LinearLayout.LayoutParams (100, 80) { TopMargin = 60 });
				row.AddView (new FrameLayout (this) { Id = 7 }, new LinearLayout.LayoutParams (600, 500));
				SetContentView (row);
			}

			/// <summary>
			/// The layout is 1280x800 from the origin, so view positions are fixed and can be
			/// checked.
			/// </summary>
			public void Lay () { Window.DecorView.LayoutAt (0, 0, 1280, 800); }
		}

		/// <summary>Shows the photo with the enter transition, as the app's detail fragment would.</summary>
		class PhotoFragment : Fragment
		{
			public ImageView Photo;
			public ExitFragmentTransition Exit;

			public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return Photo = new ImageView (Activity); }

			public override void OnViewCreated (View view, Bundle savedInstanceState)
			{
				// Start returns the exit transition. The back-key tests call StartExitListening on
				// it later.
				Exit = FragmentTransition.With (this).To (Photo).Duration (150).Start (savedInstanceState);
			}
		}

		PhotoFragment Open ()
		{
			a = (ShelfActivity)Activities.Launch (typeof (ShelfActivity), null);
			a.Lay ();
			var f = new PhotoFragment ();
			// Prepare runs before the fragment is committed, so the arguments it writes are
			// already on the fragment when its view is created.
			FragmentTransitionLauncher.With (a).From (a.Thumb).Image (Bitmap.CreateBitmap (120, 90, Bitmap.Config.Argb8888)).Prepare (f);
			a.SupportFragmentManager.BeginTransaction ().Add (7, f).AddToBackStack (null).Commit ();
			// The transaction is executed at once so that OnViewCreated has run and Photo is set
			// when Open returns. The layout pass that follows then places the new view.
			a.SupportFragmentManager.ExecutePendingTransactions ();
			a.Lay ();
			return f;
		}

		void Back ()
		{
			a.DispatchKeyEvent (new KeyEvent (KeyEventActions.Down, Keycode.Back));
			a.DispatchKeyEvent (new KeyEvent (KeyEventActions.Up, Keycode.Back));
		}

		[Fact]
		public void Launcher_PutsTheThumbnailRectangleAndImageIntoTheFragmentArguments ()
		{
			var args = Open ().Arguments;
			// Keys are matched by suffix because the bundle keys carry the package name as a
			// prefix, as the last test shows.
			Func<string, string> key = extra => args.KeySet ().Single (k => k.EndsWith (extra));
			Assert.Equal (new [] { 200, 60, 100, 80 }, new [] { TransitionData.ExtraImageLeft, TransitionData.ExtraImageTop, TransitionData.ExtraImageWidth, TransitionData.ExtraImageHeight }.Select (k => args.GetInt (key (k))));
			var image = BitmapFactory.DecodeFile (args.GetString (key (TransitionData.ExtraImagePath)));
			Assert.Equal (new [] { 120, 90 }, new [] { image.Width, image.Height });
		}

		[Fact]
		public void EnterTransition_PutsTheImageOnTheTargetAtItsPlace ()
		{
			var f = Open ();
			Assert.Equal (new [] { 120, 90 }, new [] { f.Photo.Bitmap.Width, f.Photo.Bitmap.Height });
		}

		[Fact]
		public void FragmentExit_BackMovesThePhotoBackThenPopsTheFragment ()
		{
			var f = Open ();
			f.Exit.StartExitListening ();
			Back ();
			// The fragment is still added straight after Back, so the pop waits for the 150 ms
			// move.
			Assert.True (f.IsAdded);
			UiThread.Wait (400);
			Assert.False (f.IsAdded);
			Assert.Equal (0, a.SupportFragmentManager.BackStackEntryCount);
			Assert.False (a.IsFinishing);
		}

		[Fact]
		public void FragmentExit_BackMovesThePhotoBackThenRunsTheRunnableInstead ()
		{
			var f = Open ();
			int ran = 0;
			f.Exit.StartExitListening (new Java.Lang.Runnable (() => ran++));
			Back ();
			UiThread.Wait (400);
			Assert.Equal (1, ran);
			// Once a runnable is given, it runs once instead of the pop, and the fragment stays
			// added.
			Assert.True (f.IsAdded);
			Assert.False (a.IsFinishing);
		}

		[Fact]
		public void ActivityExit_MovesTheViewBackThenFinishesTheActivity ()
		{
			Open ();
			var move = new MoveData { ToView = a.Thumb, Duration = 100 };
			new ExitActivityTransition (move).Exit (a);
			// The activity is not finishing immediately after Exit. It is only destroyed after the
			// 100 ms move has had time to run.
			Assert.False (a.IsFinishing);
			UiThread.Wait (300);
			Assert.True (a.IsDestroyed);
		}

		[Fact]
		public void TransitionData_FieldsGoThroughItsBundle ()
		{
			var data = new TransitionData (TestHost.Activity, 10, 20, 30, 40, "/cache/photo.png");
			var bundle = data.Bundle;
			Assert.Equal (20, bundle.GetInt (TestHost.Activity.PackageName + TransitionData.ExtraImageTop));
			var back = new TransitionData (TestHost.Activity, bundle);
			Assert.Equal (new object [] { 10, 20, 30, 40, "/cache/photo.png" }, new object [] { back.ThumbnailLeft, back.ThumbnailTop, back.ThumbnailWidth, back.ThumbnailHeight, back.ImageFilePath });
		}
	}
}
