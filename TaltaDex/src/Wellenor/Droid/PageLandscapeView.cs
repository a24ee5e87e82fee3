/*
 * Shows two magazine pages side by side. It inflates viewPageLandscape and has Picasso load one
 * named image into each of its two image views, without a fade.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Wellenor.Droid
{
    public class PageLandscapeView : LinearLayout
    {
        Context context;

        public ImageView firstPage;
        public ImageView secondPage;

        private string firstPageImage;
        private string secondPageImage;

        public PageLandscapeView(Context context, string image1, string image2) : base(context)
        {
            this.context = context;

            // The names must be stored before initView, which reads them to pick the images.
            firstPageImage = image1;
            secondPageImage = image2;

            initView();
        }

        private void initView()
        {
            LayoutInflater inflater = LayoutInflater.From(Context.ApplicationContext);
            inflater.Inflate(Resource.Layout.viewPageLandscape, this);

            firstPage = FindViewById<ImageView>(Resource.Id.imageViewPageLandscapeFirstPage);
            secondPage = FindViewById<ImageView>(Resource.Id.imageViewPageLandscapeSecondPage);

            // Each name goes through getImageForName with true as its second argument, and Picasso
            // fills the view asynchronously.
            WellenorDroidSingleton.Instance.GetPicasso(context).Load(WellenorDroidSingleton.getImageForName(firstPageImage, true)).NoFade().Into(firstPage);
            WellenorDroidSingleton.Instance.GetPicasso(context).Load(WellenorDroidSingleton.getImageForName(secondPageImage, true)).NoFade().Into(secondPage);
        }
    }
}
