using Android.App;
using TaltaDex.UI;

namespace SymeNia
{
	/// <summary>
	/// The Android progress HUD behind SKProgressHud.SharedInstance: a dialog over the activity in
	/// the foreground.
	/// </summary>
	public class SKAndroidProgressHud : SKProgressHud
	{
		protected Activity context;

		protected SKAndroidProgressHud (Activity context)
		{
			this.context = context;
		}

		public static SKProgressHud initSharedInstance (Activity context)
		{
			SharedInstance = new SKAndroidProgressHud (context);
			return SharedInstance;
		}

		public override void ChangeContext (object context)
		{
			this.context = context as Activity;
		}

		public override void Hide (bool animated)
		{
		}
	}
}
