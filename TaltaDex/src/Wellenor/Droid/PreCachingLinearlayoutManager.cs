/*
 * LinearLayoutManager that asks RecyclerView to lay out extra space beyond the visible area, so
 * upcoming items are built before they scroll into view.
 */
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;

namespace Wellenor.Droid
{
	public class PreCachingLinearlayoutManager:LinearLayoutManager
	{
		Context context;

		public PreCachingLinearlayoutManager(Context context) : base(context)
		{
			this.context = context;
		}
		public PreCachingLinearlayoutManager(Context context, int extraLayoutSpace) : base(context)
		{
			this.context = context;
			this.extraLayoutSpace = extraLayoutSpace;
		}

		public PreCachingLinearlayoutManager(Context context, int orientation, bool reverseLayout):base(context, orientation, reverseLayout)
		{
			this.context = context;
		}

		static int defaultExtraLayoutSpace = 3000;               //Default value set for extra Layout space
		/// <summary>
		/// -1 means unset; the first and third constructors leave it that way.
		/// </summary>
		int extraLayoutSpace = -1;

		public void setExtraLayoutSpace(int extraLayoutSpace)
		{
			this.extraLayoutSpace = extraLayoutSpace;
		}
		/// <summary>
		/// Returns the set space when it is positive; 0 or a negative value falls back to 3000
		/// pixels. For example, new PreCachingLinearlayoutManager(ctx, 0) uses 3000, and (ctx, 500)
		/// uses 500.
		/// </summary>
		protected override int GetExtraLayoutSpace(RecyclerView.State state)
		{
			if (extraLayoutSpace > 0)
			{
				return extraLayoutSpace;
			}
			return defaultExtraLayoutSpace;
		}
	}
}
