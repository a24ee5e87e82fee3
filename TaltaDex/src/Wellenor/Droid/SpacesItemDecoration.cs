/*
 * Puts the same pixel gap on all four sides of every RecyclerView item, so neighbouring items end
 * up 2 × space apart and each row uses 2 × space of height.
 */
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;

namespace Wellenor.Droid
{
    public class SpacesItemDecoration : RecyclerView.ItemDecoration
    {
        private int space;

        public SpacesItemDecoration(int space)
        {
            this.space = space;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            outRect.Left = space;
            outRect.Right = space;
            outRect.Bottom = space;
            outRect.Top = space;
        }
    }
}
