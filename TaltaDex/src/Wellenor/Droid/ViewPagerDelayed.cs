using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views.Animations;

namespace Wellenor.Droid
{
	/// <summary>
	/// ViewPager whose page-change animation is driven by a custom scroller set in
	/// SetScrollDuration.
	/// </summary>
	public class ViewPagerDelayed : ViewPager
	{
		ViewPagerDelayedScroller _scroller;

        public ViewPagerDelayed(Context context) : base(context)
        {
            SetScrollDuration();
        }

        public ViewPagerDelayed(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            SetScrollDuration();
        }

        private void SetScrollDuration()
        {
            // There is no Java API to directly set the scroller for the view pager,
            // so we need to use reflection.
            var javaClass = JNIEnv.FindClass(GetType());
            var scrollerField = JNIEnv.GetFieldID(javaClass, "mScroller", "Landroid/widget/Scroller;");

			_scroller = new ViewPagerDelayedScroller(Context, new DecelerateInterpolator());
            // This replaces the private mScroller field. _scroller keeps the managed object
            // referenced for as long as the pager lives.
            JNIEnv.SetField(Handle, scrollerField, _scroller.Handle);
            JNIEnv.DeleteGlobalRef(javaClass);
        }
	}
}
