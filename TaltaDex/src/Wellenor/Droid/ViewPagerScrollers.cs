using Android.Content;
using Android.Views.Animations;
using Android.Widget;

namespace Wellenor.Droid
{
	/// <summary>
	/// Scroller of NoScrollViewPager: page changes made from code run at a fixed speed.
	/// </summary>
	public class NoScrollViewPagerScroller : Scroller
	{
		public const int ScrollDuration = 400;

		public NoScrollViewPagerScroller(Context context, IInterpolator interpolator) : base(context, interpolator)
		{
		}

		public override void StartScroll(int startX, int startY, int dx, int dy, int duration)
		{
			base.StartScroll(startX, startY, dx, dy, ScrollDuration);
		}
	}

	/// <summary>
	/// Scroller of ViewPagerDelayed: page changes run slower than the pager's own.
	/// </summary>
	public class ViewPagerDelayedScroller : Scroller
	{
		public const int ScrollDuration = 1000;

		public ViewPagerDelayedScroller(Context context, IInterpolator interpolator) : base(context, interpolator)
		{
		}

		public override void StartScroll(int startX, int startY, int dx, int dy, int duration)
		{
			base.StartScroll(startX, startY, dx, dy, ScrollDuration);
		}
	}
}
