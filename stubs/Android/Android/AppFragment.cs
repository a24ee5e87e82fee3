// Stand-in for Xamarin's Android.App.Fragment and FragmentManager (Mono.Android): only what the
// Com.Eltarel.Transitions binding hands over (arguments, activity, back stack).
using Android.OS;

namespace Android.App
{
	public class Fragment : Java.Lang.Object
	{
		public Bundle Arguments { get; set; }
		public Activity Activity { get; set; }
		public FragmentManager FragmentManager { get; set; }
	}

	public class FragmentManager : Java.Lang.Object
	{
		/// <summary>The stand-in runs no android.app fragments (the app's are support fragments): nothing to pop.</summary>
		public virtual void PopBackStack () { }
	}
}
