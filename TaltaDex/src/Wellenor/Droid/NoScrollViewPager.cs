/*
 * A ViewPager that ignores touch while ScrollEnabled is false, which both constructors set, so
 * pages move only through code. It also swaps its own decelerating scroller into the Java pager,
 * so those programmatic moves animate with it.
 */
using Android.Runtime;
using Android.Content;
using Android.Views;
using Android.Support.V4.View;
using Android.Views.Animations;
using Android.Util;

namespace Wellenor.Droid
{
    public class NoScrollViewPager : ViewPager
    {
		/// <summary>
		/// Kept in a field so the managed scroller stays reachable while the Java pager uses it.
		/// </summary>
		private NoScrollViewPagerScroller _scroller;
		public bool ScrollEnabled { get; set; }

        public NoScrollViewPager(Context context) : base(context)
        {
			ScrollEnabled = false;
            SetScrollDuration();
        }

        public NoScrollViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
			ScrollEnabled = false;	
            SetScrollDuration();
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (ScrollEnabled)
                return base.OnTouchEvent(e);

            // Returning false from both handlers neither consumes nor intercepts the gesture, so
            // child views still get it.
            return false;
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            if (ScrollEnabled)
                return base.OnInterceptTouchEvent(ev);

            return false;
        }

        private void SetScrollDuration()
        {
            // There is no Java API to directly set the scroller for the view pager,
            // so we need to use reflection.
            var javaClass = JNIEnv.FindClass(GetType());
            var scrollerField = JNIEnv.GetFieldID(javaClass, "mScroller", "Landroid/widget/Scroller;");

            _scroller = new NoScrollViewPagerScroller(Context, new DecelerateInterpolator());
            JNIEnv.SetField(Handle, scrollerField, _scroller.Handle);
            // FindClass returns a global reference, which is released once the field is set.
            JNIEnv.DeleteGlobalRef(javaClass);
        }
    }
}
