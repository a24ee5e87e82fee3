/*
 * Reports every page as half the pager's width, so two pages show side by side.
 */
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V4.App;
using Android.Views;

namespace Wellenor.Droid
{
	public class WellenorSimpleFragmentPagerAdapterLandscape : WellenorSimpleFragmentPagerAdapter
	{
		public WellenorSimpleFragmentPagerAdapterLandscape(FragmentManager fm) : base(fm) { }

		override public float GetPageWidth(int position)
		{
			return 0.5f;
		}
	}
}
