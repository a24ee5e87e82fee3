/*
 * Inflates viewPreview and exposes its image and text views, with their containers, as public
 * fields. It sets no content itself, so callers fill the image and text after construction.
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
    public class PreviewView : LinearLayout
    {
        Context context;

        public LinearLayout imageContainer;
        public ImageView imageView;
        public LinearLayout textContainer;
        public TextView textView;

        public PreviewView(Context context) : base(context)
        {
            this.context = context;

            initView();
        }

        private void initView()
        {
            LayoutInflater inflater = LayoutInflater.From(Context.ApplicationContext);
            inflater.Inflate(Resource.Layout.viewPreview, this);

            // Each field is looked up once, right after inflation, and is null if the layout has
            // no view with that id.
            imageContainer = FindViewById<LinearLayout>(Resource.Id.linearLayoutSliderImageContainer);
            imageView = FindViewById<ImageView>(Resource.Id.touchView);
            textContainer = FindViewById<LinearLayout>(Resource.Id.linearLayoutSliderTextContainer);
            textView = FindViewById<TextView>(Resource.Id.textViewSliderPreview);
        }
    }
}
