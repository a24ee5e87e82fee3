// Stand-in for Xamarin's Android.Support.V4.App binding (support library v4).
namespace Android.Support.V4.App
{
	public class FragmentActivity : Android.App.Activity
	{
	}
}
