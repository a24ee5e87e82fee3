/*
 * Shows one magazine page. It inflates viewPagePortrait and has Picasso load the named image into
 * its single image view, without a fade.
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
    public class PagePortraitView : LinearLayout
    {
        Context context;

        public ImageView page;

        private string pageImage;

        public PagePortraitView(Context context, string image) : base(context)
        {
            this.context = context;

            // Stored before initView, which reads it to choose the image.
            pageImage = image;

            initView();
        }

        private void initView()
        {
            LayoutInflater inflater = LayoutInflater.From(Context.ApplicationContext);
            inflater.Inflate(Resource.Layout.viewPagePortrait, this);

            page = FindViewById<ImageView>(Resource.Id.imageViewPortraitPage);

            WellenorDroidSingleton.Instance.GetPicasso(context).Load(WellenorDroidSingleton.getImageForName(pageImage, true)).NoFade().Into(page);
        }
    }
}
