/*
 * Builds a vertical column of product tabs and reveals it after a delay. setRibbons hides the
 * container, clears it, adds a weighted spacer, and then adds a margin and a tab for each product.
 * Each tab is a frame that holds a colored ribbon background with a "Scopri" label over it, and
 * tapping a tab starts WebViewActivity with that product's Url. setRibbons then restarts the
 * one-shot revealTimer, whose Elapsed handler makes the container visible again on the UI thread.
 * resetRibbons only empties the container, and the context given to the constructor is kept both
 * for building child views and for that UI-thread call.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Timers;

namespace Wellenor.Droid
{
    /// <summary>
    /// Column of product tabs that open each product's web page, shown after a 2 second delay.
    /// </summary>
    public class RibbonView : LinearLayout
    {
        /// <summary>
        /// Used to create child views and cast to Activity in revealTimer_Elapsed. If the
        /// constructor gets a non-Activity context, that cast throws when the timer fires.
        /// </summary>
        Context context;
        public LinearLayout ribbonContainer;
        /// <summary>
        /// Shared across setRibbons calls so that each call can dispose the timer the previous one
        /// started; it is null until the first call.
        /// </summary>
        Timer revealTimer;

        public RibbonView(Context context) : base(context)
        {
            this.context = context;

            initView();
        }

        private void initView()
        {
            LayoutInflater inflater = LayoutInflater.From(Context.ApplicationContext);
            // The inflated layout must define linearLayoutContainerRibbonProducts for the lookup
            // below.
            inflater.Inflate(Resource.Layout.viewRibbon, this);

            ribbonContainer = FindViewById<LinearLayout>(Resource.Id.linearLayoutContainerRibbonProducts);
        }

        public void setRibbons(List<WellenorProduct> products)
        {
            // Hidden while being rebuilt; the timer shows it again.
            ribbonContainer.Visibility = ViewStates.Gone;
            if (ribbonContainer.ChildCount != 0)
            {
                ribbonContainer.RemoveAllViews();
            }

            // A null list throws here, after the container has already been hidden and emptied. An
            // empty list adds only the spacer, which then takes the full weight of 178.
            int count = products.Count;
            // Weights out of 178. The phone uses 9 per tab plus a 5 margin, so 4 products give a
            // spacer of 178 - 56 = 122.
            int totalWidth = 178;
            // This initial 7 is always overwritten by the branch below: tablets keep 7 and phones
            // get 9.
            int widthContainer = 7;

            if (!WellenorSingleton.isIdiomPhone)
            {
                widthContainer = 7;
            }
            else
            {
                widthContainer = 9;
            }

            int widthMargin = 5;
            int totalMargins = (widthContainer + widthMargin) * count;
            // Tablet example: 4 products take (7 + 5) * 4 = 48, which leaves 130 for the spacer.
            int firstMargin = totalWidth - totalMargins;

            LinearLayout firstContainer = new LinearLayout(context);
            // The container is vertical in use, with height 0 and weight, so the spacer pushes the
            // tabs to the bottom.
            LinearLayout.LayoutParams firstContainerParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0);
            firstContainerParams.Weight = firstMargin;
            firstContainer.LayoutParameters = firstContainerParams;
            ribbonContainer.AddView(firstContainer);

            foreach (WellenorProduct item in products)
            {
                LinearLayout containerMargin = new LinearLayout(context);
                LinearLayout.LayoutParams paramsContainerMargin = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0);
                paramsContainerMargin.Weight = widthMargin;
                containerMargin.LayoutParameters = paramsContainerMargin;
                ribbonContainer.AddView(containerMargin);

                FrameLayout container = new FrameLayout(context);
                LinearLayout.LayoutParams paramsContainer = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, 0);
                paramsContainer.Weight = widthContainer;
                // With wrap-content width and right gravity, each tab sits against the right edge
                // of the column, and its width follows its content, not a weight.
                paramsContainer.Gravity = GravityFlags.Right;
                container.LayoutParameters = paramsContainer;
                ribbonContainer.AddView(container);

                LinearLayout ribbonBack = new LinearLayout(context);
                LinearLayout.LayoutParams paramsBack = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                ribbonBack.LayoutParameters = paramsBack;
                ribbonBack.Orientation = Android.Widget.Orientation.Horizontal;
                container.AddView(ribbonBack);

                ImageView ribbonCapIcon = new ImageView(context);
                // The cap is a fixed 80 px image stretched with FitXy, and the body beside it
                // fills the rest of the horizontal row with the category color.
                LinearLayout.LayoutParams paramsCapIcon = new LinearLayout.LayoutParams(80, LinearLayout.LayoutParams.MatchParent);
                ribbonCapIcon.LayoutParameters = paramsCapIcon;
                ribbonCapIcon.SetScaleType(ImageView.ScaleType.FitXy);
                ribbonBack.AddView(ribbonCapIcon);

                LinearLayout ribbonBody = new LinearLayout(context);
                LinearLayout.LayoutParams paramsBody = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                ribbonBody.LayoutParameters = paramsBody;
                ribbonBack.AddView(ribbonBody);

                LinearLayout textContainer = new LinearLayout(context);
                textContainer.Orientation = Android.Widget.Orientation.Horizontal;
                // Added to the same FrameLayout after ribbonBack, so the label is drawn on top of
                // the ribbon.
                FrameLayout.LayoutParams contParams = new FrameLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
                textContainer.LayoutParameters = contParams;
                container.AddView(textContainer);

                TextView txt = new TextView(context);
                LinearLayout.LayoutParams paramsTxt = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.MatchParent);
                paramsTxt.Gravity = GravityFlags.Center;
                // Adds 44 px to the left of the label and 20 px to its right.
                paramsTxt.SetMargins(44, 0, 20, 0);
                txt.LayoutParameters = paramsTxt;
                txt.Gravity = GravityFlags.Center;
                textContainer.AddView(txt);
                txt.Text = "Scopri " + item.Title;

                // Bathroom products get the blue tab; every other category, including null, gets
                // the red one.
                if (!"cat.bathroom".Equals(item.Category))
                {
                    WellenorDroidSingleton.Instance.GetPicasso(context).Load(WellenorDroidSingleton.getImageForName("ic_ribbon_right.png")).NoFade().Into(ribbonCapIcon);
                    ribbonBody.SetBackgroundColor(WellenorDroidSingleton.RedColor);
                }
                else
                {
                    WellenorDroidSingleton.Instance.GetPicasso(context).Load(WellenorDroidSingleton.getImageForName("ic_ribbon_right_blu.png")).NoFade().Into(ribbonCapIcon);
                    ribbonBody.SetBackgroundColor(WellenorDroidSingleton.BlueColor);
                }
                // Both red and blue tabs use this same label color.
                txt.SetTextColor(WellenorDroidSingleton.BackgroundColor);

                WellenorDroidSingleton.FontMedium32.applyToTextView(txt);

                // Opens WebViewActivity with the product Url in the "urlToOpen" extra.
                container.Click += (sender, e) =>
                {
                    // The lambda captures this iteration's item, so each tab opens its own
                    // product's Url.
                    Intent i = new Intent(this.Context, typeof(WebViewActivity));
                    i.PutExtra("urlToOpen", item.Url);
                    this.Context.StartActivity(i);
                };
            }


            // Each call stops the previous call's timer and starts one that fires once, so only the
            // last rebuild reveals the ribbon, 2 seconds after it.
            revealTimer?.Dispose();
            revealTimer = new Timer
            {
                Interval = 2000,
                AutoReset = false
            };
            // With AutoReset set to false, Elapsed fires only once for each timer.
            revealTimer.Elapsed += new ElapsedEventHandler(revealTimer_Elapsed);
            revealTimer.Start();
        }

        /// <summary>
        /// Empties the container without changing its visibility or stopping a pending timer, so a
        /// reveal already scheduled by setRibbons still runs and shows the empty container.
        /// </summary>
        public void resetRibbons()
        {
            if (ribbonContainer.ChildCount != 0)
            {
                ribbonContainer.RemoveAllViews();
            }
        }

        /// <summary>
        /// Timers.Timer fires on a pool thread, so the view change is posted to the UI thread.
        /// Context must be an Activity.
        /// </summary>
        private void revealTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            ((Activity)context).RunOnUiThread(() =>
            {
                ribbonContainer.Visibility = ViewStates.Visible;
            });
        }
    }
}
