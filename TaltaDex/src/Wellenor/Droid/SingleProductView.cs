/*
 * Shows one product, either as a small grid cell or as a large view, chosen once by isCell at
 * construction. initView inflates the matching layout, finds the shared child views, loads the
 * info icon and picks a title font by cell size and by phone versus tablet. Each call to
 * setRibbons rebuilds a right-aligned row of numbered tabs, one per page of the product. Tab
 * widths depend on the same cell flag and, for the large view, also on the device and orientation.
 * Tapping a tab asks MainActivity to open that magazine page.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Wellenor.Droid
{
    public class SingleProductView : FrameLayout
    {
        /// <summary>
        /// Set only in the constructor. It chooses the inflated layout, the fonts and the tab sizes
        /// in setRibbons, so an instance keeps one form for its lifetime.
        /// </summary>
        private bool isCell;
        public ImageView backgroundImage;
        /// <summary>
        /// topContainer holds the tab row built by setRibbons, and its old children are removed on
        /// each call.
        /// </summary>
        public LinearLayout topContainer, bottomContainer;
        public TextView textTitleProduct;
        public LinearLayout infoContainer;
        public ImageView infoImage;

        public SingleProductView(Android.Content.Context context, bool isCell = false) : base(context)
        {
            this.isCell = isCell;
            initView();
        }

        private void initView()
        {
            LayoutInflater inflater = LayoutInflater.From(Context.ApplicationContext);
            if (isCell) 
            {
                inflater.Inflate(Resource.Layout.viewSingleProductCell, this);
            }
            else
            {
                inflater.Inflate(Resource.Layout.viewSingleProductBig, this);
            }     

            // Both layouts are read through the same ids, so the fields below mean the same parts
            // in either form.
            backgroundImage = FindViewById<ImageView>(Resource.Id.imageViewSingleProductBackground);
            topContainer = FindViewById<LinearLayout>(Resource.Id.linearLayoutRibboncontainerSingleProduct);
            bottomContainer = FindViewById<LinearLayout>(Resource.Id.linearLayoutBackgroundSingleProduct);
            textTitleProduct = FindViewById<TextView>(Resource.Id.textViewTitleSingleProduct);
            infoContainer = FindViewById<LinearLayout>(Resource.Id.linearLayoutInfoSingleProduct);
            infoImage = FindViewById<ImageView>(Resource.Id.imageViewInfoSingleProduct);

            // The info icon is loaded from a drawable resource rather than by file name, unlike
            // the tab images.
            WellenorDroidSingleton.Instance.GetPicasso(Context).Load(Resource.Drawable.ic_info_circle).NoFade().Into(infoImage);
            textTitleProduct.SetTextColor(WellenorDroidSingleton.LightTextColor);

            // Title sizes: a cell always uses FontNormal40. The large view uses FontNormal110 on
            // tablets and FontNormal53 on phones.
            if (!WellenorSingleton.isIdiomPhone)
            {
                if (isCell)
                {
                    WellenorDroidSingleton.FontNormal40.applyToTextView(textTitleProduct);
                }
                else
                {
                    WellenorDroidSingleton.FontNormal110.applyToTextView(textTitleProduct);
                }
            }
            else
            {
                if (isCell)
                {
                    WellenorDroidSingleton.FontNormal40.applyToTextView(textTitleProduct);
                }
                else
                {
                    WellenorDroidSingleton.FontNormal53.applyToTextView(textTitleProduct);
                }
            }
        }

        /// <summary>
        /// Rebuilds the row of numbered page tabs along the top edge, one tab per entry in
        /// product.WellenorPages, in list order.
        /// </summary>
        public void setRibbons(WellenorProduct product)
        {
            if (isCell)
            {
                // Clearing first lets setRibbons be called again without stacking a second row of
                // tabs.
                if (topContainer.ChildCount != 0)
                {
                    topContainer.RemoveAllViews();
                }

                // With null WellenorPages the row stays empty; an empty list adds only the spacer.
                if (product.WellenorPages != null)
                {
                    // All weights in the row add up to totalWidth, 112: a leading spacer, then a
                    // gap of 4 and a tab of 7 for each page. Example: 3 pages need 3 × (7 + 4) =
                    // 33, so the spacer gets 79 and the tabs sit at the right end. firstMargin
                    // stays non-negative only up to 10 pages.
                    int count = product.WellenorPages.Count;
                    int totalWidth = 112;
                    int widthContainer = 7;
                    int widthMargin = 4;
                    int totalMargins = (widthContainer + widthMargin) * count;
                    int firstMargin = totalWidth - totalMargins;

                    // The spacer is added first so that it takes the left side and pushes the tabs
                    // to the right.
                    LinearLayout firstContainer = new LinearLayout(Context);
                    LinearLayout.LayoutParams firstContainerParams = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.MatchParent);
                    firstContainerParams.Weight = firstMargin;
                    firstContainer.LayoutParameters = firstContainerParams;
                    topContainer.AddView(firstContainer);

                    foreach (WellenorPage item in product.WellenorPages)
                    {
                        // The gap comes before each tab, so the last tab touches the right edge.
                        LinearLayout containerMargin = new LinearLayout(Context);
                        LinearLayout.LayoutParams paramsContainerMargin = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.MatchParent);
                        paramsContainerMargin.Weight = widthMargin;
                        containerMargin.LayoutParameters = paramsContainerMargin;
                        topContainer.AddView(containerMargin);

                        // Each tab is a FrameLayout that stacks the ribbon image with the page
                        // number on top of it, since later children draw above earlier ones.
                        FrameLayout container = new FrameLayout(Context);
                        LinearLayout.LayoutParams paramsContainer = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.MatchParent);
                        paramsContainer.Weight = widthContainer;
                        container.LayoutParameters = paramsContainer;
                        topContainer.AddView(container);

                        ImageView ribbonBack = new ImageView(Context);
                        LinearLayout.LayoutParams paramsBack = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                        ribbonBack.LayoutParameters = paramsBack;
                        // FitXy stretches the ribbon image to the tab's full size, ignoring its
                        // aspect ratio.
                        ribbonBack.SetScaleType(ImageView.ScaleType.FitXy);
                        container.AddView(ribbonBack);

                        LinearLayout cont = new LinearLayout(Context);
                        cont.Orientation = Android.Widget.Orientation.Horizontal;
                        FrameLayout.LayoutParams contParams = new FrameLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                        cont.LayoutParameters = contParams;
                        container.AddView(cont);

                        TextView tv = new TextView(Context);
                        LinearLayout.LayoutParams paramsTextView = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                        paramsTextView.Gravity = GravityFlags.Center;
                        tv.LayoutParameters = paramsTextView;
                        tv.Gravity = GravityFlags.Center;
                        cont.AddView(tv);

                        // Pages flagged IsAltColor get the blue ribbon image, and all others get
                        // the default one.
                        if (!item.IsAltColor)
                        {
                            WellenorDroidSingleton.Instance.GetPicasso(Context).Load(WellenorDroidSingleton.getImageForName("ic_ribbon_up.png")).NoFade().Into(ribbonBack);
                        }
                        else
                        {
                            WellenorDroidSingleton.Instance.GetPicasso(Context).Load(WellenorDroidSingleton.getImageForName("ic_ribbon_up_blu.png")).NoFade().Into(ribbonBack);
                        }
                        tv.Text = item.PageNumber.ToString();
                        tv.SetTextColor(WellenorDroidSingleton.BackgroundColor);

                        // Tab number font: FontMedium14 on tablets, FontMedium15 on phones.
                        if (!WellenorSingleton.isIdiomPhone)
                        {
                            WellenorDroidSingleton.FontMedium14.applyToTextView(tv);
                        }
                        else
                        {
                            WellenorDroidSingleton.FontMedium15.applyToTextView(tv);
                        }

                        // The foreach variable is new on each pass, so each tab's handler opens
                        // its own page. The cast requires the view's Context to be the
                        // MainActivity, and any other context throws InvalidCastException when a
                        // tab is tapped.
                        container.Click += (sender, e) => { ((MainActivity)Context).goToMagazinePage(item.PageNumber); };
                    }
                }
            }
            else
            {
                if (topContainer.ChildCount != 0)
                {
                    topContainer.RemoveAllViews();
                }

                if (product.WellenorPages != null)
                {
                    // Builds the same row as the cell branch, but with wider tabs and larger
                    // numbers. Tab weight is 6 on tablets in landscape, 8 on other tablets and 10
                    // on phones. Orientation is read from the singleton when this runs, so the row
                    // only resizes on a new call. Example on a phone: 3 pages need 3 × (10 + 4) =
                    // 42, leaving a spacer of 70. firstMargin stays non-negative up to 11, 9 or 8
                    // pages in those three cases.
                    int count = product.WellenorPages.Count;
                    int totalWidth = 112;
                    int widthContainer = 0;
                    if (!WellenorSingleton.isIdiomPhone)
                    {
                        if (WellenorDroidSingleton.Instance.orientation == Android.Content.Res.Orientation.Landscape)
                        {
                            widthContainer = 6;
                        }
                        else
                        {
                            widthContainer = 8;
                        }
                    }
                    else
                    {
                        widthContainer = 10;
                    }
                    int widthMargin = 4;
                    int totalMargins = (widthContainer + widthMargin) * count;
                    int firstMargin = totalWidth - totalMargins;

                    LinearLayout firstContainer = new LinearLayout(Context);
                    LinearLayout.LayoutParams firstContainerParams = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.MatchParent);
                    firstContainerParams.Weight = firstMargin;
                    firstContainer.LayoutParameters = firstContainerParams;
                    topContainer.AddView(firstContainer);

                    foreach (WellenorPage item in product.WellenorPages)
                    {
                        LinearLayout containerMargin = new LinearLayout(Context);
                        LinearLayout.LayoutParams paramsContainerMargin = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.MatchParent);
                        paramsContainerMargin.Weight = widthMargin;
                        containerMargin.LayoutParameters = paramsContainerMargin;
                        topContainer.AddView(containerMargin);

                        FrameLayout container = new FrameLayout(Context);
                        LinearLayout.LayoutParams paramsContainer = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.MatchParent);
                        paramsContainer.Weight = widthContainer;
                        container.LayoutParameters = paramsContainer;
                        topContainer.AddView(container);

                        ImageView ribbonBack = new ImageView(Context);
                        LinearLayout.LayoutParams paramsBack = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                        ribbonBack.LayoutParameters = paramsBack;
                        ribbonBack.SetScaleType(ImageView.ScaleType.FitXy);
                        container.AddView(ribbonBack);

                        LinearLayout cont = new LinearLayout(Context);
                        cont.Orientation = Android.Widget.Orientation.Horizontal;
                        FrameLayout.LayoutParams contParams = new FrameLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                        cont.LayoutParameters = contParams;
                        container.AddView(cont);

                        TextView tv = new TextView(Context);
                        LinearLayout.LayoutParams paramsTextView = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                        paramsTextView.Gravity = GravityFlags.Center;
                        tv.LayoutParameters = paramsTextView;
                        tv.Gravity = GravityFlags.Center;
                        cont.AddView(tv);

                        if (!item.IsAltColor)
                        {
                            WellenorDroidSingleton.Instance.GetPicasso(Context).Load(WellenorDroidSingleton.getImageForName("ic_ribbon_up.png")).NoFade().Into(ribbonBack);
                        }
                        else
                        {
                            WellenorDroidSingleton.Instance.GetPicasso(Context).Load(WellenorDroidSingleton.getImageForName("ic_ribbon_up_blu.png")).NoFade().Into(ribbonBack);
                        }
                        tv.Text = item.PageNumber.ToString();
                        tv.SetTextColor(WellenorDroidSingleton.BackgroundColor);
                        if (!WellenorSingleton.isIdiomPhone)
                        {
                            // Tab number font: FontMedium32 on tablets, FontMedium20 on phones.
                            WellenorDroidSingleton.FontMedium32.applyToTextView(tv);
                        }
                        else
                        {
                            WellenorDroidSingleton.FontMedium20.applyToTextView(tv);
                        }

                        // Same per-page handler and MainActivity requirement as in the cell
                        // branch.
                        container.Click += (sender, e) => { ((MainActivity)Context).goToMagazinePage(item.PageNumber); };
                    }
                }
            }
        }
    }
}
