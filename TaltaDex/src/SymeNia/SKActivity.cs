/*
 * Base activity that sets up process-wide shared objects once and tracks whether it is in the
 * foreground. OnCreate runs a one-time setup of the shared constants and progress HUD, guarded by
 * a static flag, and then creates a per-activity log. Each resume moves the shared HUD onto this
 * activity, marks it visible and reports the app as foreground to the location manager. A
 * user-initiated leave reports the app as background.
 */
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.App;
using Android.Views;
using Android.Hardware;
using Android.Widget;
using Android.Webkit;
using Android.Net.Http;
using Android.Locations;

using TaltaDex;
using TaltaDex.Helpers;
using TaltaDex.UI;
using Android.Support.V4.App;

namespace SymeNia
{
	[Activity (Label = "SKActivity")]
	public class SKActivity : FragmentActivity
	{
		/// <summary>
		/// Static, so the setup in createInitalContext runs once per process rather than once per
		/// activity.
		/// </summary>
		protected static bool initialContextIsCreated = false;

		protected SKLog log = null;

		protected bool isVisible = false;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate (bundle);

			this.createInitalContext ();

			this.log = new SKLog(this);

		}

		protected override void OnNewIntent(Intent intent) {
			base.OnNewIntent(intent);
			// Replacing Intent makes later reads of this.Intent see the newest intent instead of
			// the one that first started the activity.
			this.Intent = intent;
		}

		protected virtual void createInitalContext(){				
			if (!SKActivity.initialContextIsCreated) {

				SKCostants.initSharedInstance (this);
				SKAndroidProgressHud.initSharedInstance (this);

				SKActivity.initialContextIsCreated = true;
			}
		}

		protected virtual void changeHudContext(){
			SKProgressHud.SharedInstance.ChangeContext (this);
		}

		protected override void OnResume()
		{
			base.OnResume ();
			this.changeHudContext ();
			this.isVisible = true;
			SKDroidLocationManager.setAppBackgroundStatus (false);
		}
				
		protected override void OnPause()
		{
			base.OnPause ();          
			this.isVisible = false;         
		}

		protected override void OnUserLeaveHint ()
		{
			base.OnUserLeaveHint ();
			SKDroidLocationManager.setAppBackgroundStatus (true);
		}

		public override void OnConfigurationChanged (Configuration newConfig)
		{
			base.OnConfigurationChanged (newConfig);
		}

	}
}
