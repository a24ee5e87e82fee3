/*
 * Draws a magazine navigator: a horizontal bar with one gray segment per chapter, sized by page
 * count, and a thin black marker that slides along it to show the current page. initView inflates
 * viewNavigator, finds its child views, and then builds the chapter segments and the marker.
 * setupNavigatorLine must run before setPositionsForPages, because both use totalWeightSum.
 * setPositionsForPages reads measured widths, so it only gives real pixel offsets after layout.
 * setPosition moves the marker through its left margin and keeps its arguments, which OnDraw
 * applies again on each draw.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace Wellenor.Droid
{
    public class NavigatorView : LinearLayout
    {
        Context context;

        public FrameLayout navigatorFrameLayout;
        public LinearLayout navigatorContainer;
        public LinearLayout navigatorLineContainer;
        public LinearLayout navigatorLine;
        public LinearLayout navigatorTextContainer;
        public TextView navigatorText;

        public LinearLayout indexContainer;
        public FrameLayout indexFrameLayout;
        public LinearLayout indexBackground;
        public FrameLayout indexLineContainer;
        public LinearLayout indexLine;

        /// <summary>
        /// Sum of all segment and gap weights, set by setupNavigatorLine. setPositionsForPages
        /// divides by it to get one weight unit in pixels.
        /// </summary>
        protected int totalWeightSum;
        /// <summary>
        /// Last arguments given to setPosition, kept so OnDraw can put the marker back after a
        /// redraw. Both start at 0.
        /// </summary>
        protected int _lastPosition = 0;
        protected int _lastTotalPages = 0;
        /// <summary>
        /// Pixel x offsets of each page in chapter order, filled by setPositionsForPages.
        /// </summary>
        public List<float> positionsForPages = new List<float>();

        public NavigatorView(Context context) : base(context)
        {
            this.context = context;

            initView();
        }

        private void initView()
        {
            LayoutInflater inflater = LayoutInflater.From(Context.ApplicationContext);
            inflater.Inflate(Resource.Layout.viewNavigator, this);

            navigatorFrameLayout = FindViewById<FrameLayout>(Resource.Id.frameLayoutNavigator);
            navigatorContainer = FindViewById<LinearLayout>(Resource.Id.linearLayoutNavigatorContainer);
            navigatorLineContainer = FindViewById<LinearLayout>(Resource.Id.linearLayoutNavigatorLine);
            navigatorLine = FindViewById<LinearLayout>(Resource.Id.linearLayoutNavigator);
            navigatorTextContainer = FindViewById<LinearLayout>(Resource.Id.linearLayoutNavigatorText);
            navigatorText = FindViewById<TextView>(Resource.Id.textViewSliderNavigator);

            indexContainer = FindViewById<LinearLayout>(Resource.Id.linearLayoutIndex);
            indexFrameLayout = FindViewById<FrameLayout>(Resource.Id.frameLayoutIndex);
            indexBackground = FindViewById<LinearLayout>(Resource.Id.linearLayoutIndexContainer);
            indexLineContainer = FindViewById<FrameLayout>(Resource.Id.framelayoutIndexLine);

            setupNavigatorView();
            // The handler does nothing, but attaching a Click handler makes the text view
            // clickable, so taps on it are consumed there.
            navigatorText.Click += new EventHandler((sender, e) => { return; });
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
        }

        private void setupNavigatorView()
        {
            setupNavigatorLine();
            setupIndexFrameLayout();
        }

        private void setupNavigatorLine()
        {
            // Each chapter becomes a gray segment with weight 2 per page, and the first chapter
            // counts two extra pages. Chapters are separated by an empty gap of weight 1. Example:
            // chapters of 3 and 5 pages give (3 + 2) × 2 = 10, a gap of 1, and 5 × 2 = 10, so
            // totalWeightSum is 21.
            int chaptersCount = WellenorDroidSingleton.Instance.dataSource.Magazine.Chapters.Count;

            int widthMargin = 1;
            totalWeightSum = 0;
            for (int i = 0; i < chaptersCount; i++)
            {
                int pagesChapters = WellenorDroidSingleton.Instance.dataSource.Magazine.Chapters[i].TotalPages;
                if (i == 0)
                {
                    pagesChapters = pagesChapters + 2;
                }
                int weightContainer = pagesChapters * 2;

                LinearLayout container = new LinearLayout(context);
                container.Orientation = Orientation.Vertical;
                LayoutParams paramsContainer = new LayoutParams(0, LayoutParams.MatchParent);
                paramsContainer.Weight = weightContainer;
                container.LayoutParameters = paramsContainer;
                navigatorLine.AddView(container);
                container.SetBackgroundColor(WellenorDroidSingleton.GrayColor);
                totalWeightSum += weightContainer;

                // No gap follows the last chapter.
                if (i < chaptersCount - 1)
                {
                    LinearLayout containerMargin = new LinearLayout(context);
                    containerMargin.Orientation = Orientation.Vertical;
                    LayoutParams paramsContainerMargin = new LayoutParams(0, LayoutParams.MatchParent);
                    paramsContainerMargin.Weight = widthMargin;
                    containerMargin.LayoutParameters = paramsContainerMargin;
                    navigatorLine.AddView(containerMargin);
                    totalWeightSum += widthMargin;
                }
            }

            // Setting WeightSum to the exact total makes the segments fill the whole bar width in
            // proportion.
            navigatorLine.WeightSum = totalWeightSum;
        }

        private void setupIndexFrameLayout()
        {
            indexLine = new LinearLayout(this.context);
            // The marker is a 2-pixel-wide black line as tall as its container.
            indexLine.LayoutParameters = new LinearLayout.LayoutParams(2, LinearLayout.LayoutParams.MatchParent);
            indexLine.SetBackgroundColor(Android.Graphics.Color.Black);
            indexLineContainer.AddView(indexLine);

            // The cast assumes indexLineContainer sits inside a FrameLayout in viewNavigator. The
            // 500 px margin is only a starting place until setPosition runs.
            FrameLayout.LayoutParams layoutParams = (FrameLayout.LayoutParams)indexLineContainer.LayoutParameters;
            layoutParams.LeftMargin = 500;
            indexLineContainer.LayoutParameters = layoutParams;
        }

        public void setPosition(int position, int totalPages)
        {
            _lastPosition = position;
            _lastTotalPages = totalPages;

            if (indexLineContainer != null)
            {
                // Position is 1-based, so page 1 gives margin 0. Example: a measured bar width of
                // 1000, position 3 and 10 pages give round(1000 × 2 / 10) = 200 px. The bar's
                // measured width is 0 before its first measure pass, so the marker stays at 0
                // until then.
                int newMarginStart = (int)Math.Round((navigatorLine.MeasuredWidth) * (position - 1f) / totalPages);

                FrameLayout.LayoutParams layoutParams = (FrameLayout.LayoutParams)indexLineContainer.LayoutParameters;
                layoutParams.LeftMargin = newMarginStart;
                indexLineContainer.LayoutParameters = layoutParams;
            }
        }

        public void setPositionsForPages()
        {
            // One weight unit in pixels, measured on indexLineContainer. Before layout Width is 0,
            // so every offset comes out 0. Example: width 210 and totalWeightSum 21 give 10 px per
            // unit.
            float widthSigleCarretBar = (float)indexLineContainer.Width / (float)totalWeightSum;
            // A page's segment is two weight units wide; within a chapter, pages step one unit each.
            float widthContainer = ((float)indexLineContainer.Width / (float)totalWeightSum) * 2;

            float accumulator = 0;
            // Continuing the example with chapters of 3 and 5 pages: the first chapter adds 0, 10
            // and 20. The accumulator then becomes 20 × (3 + 2) + 10 = 110, so the second chapter
            // adds 110, 120, 130, 140 and 150. Entries are appended to whatever the list already
            // holds.
            foreach (MagazineChapter chapter in WellenorDroidSingleton.Instance.dataSource.Magazine.Chapters)
            {
                for (int i = 0; i < chapter.TotalPages; i++)
                {
                    positionsForPages.Add(((float)i * widthSigleCarretBar) + accumulator);
                }
                // The next chapter starts after this chapter's whole segment (two pages more for the
                // first, as in setupNavigatorLine) and the one-unit gap.
                accumulator = accumulator + widthContainer * (chapter.TotalPages + ((chapter == WellenorDroidSingleton.Instance.dataSource.Magazine.Chapters[0]) ? 2 : 0)) + widthSigleCarretBar;
            }
        }

        protected override void OnDraw(Android.Graphics.Canvas canvas)
        {
            base.OnDraw(canvas);

            // Applies the stored position again so the marker follows the bar width measured by
            // the latest layout.
            setPosition(_lastPosition, _lastTotalPages);
        }
    }
}
