/*
 * Inflates the viewBackgroundIndex layout into itself and adds no behavior of its own. The
 * constructor runs the inflation at once, using the application context rather than the one passed
 * in.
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
    public class IndexBackgroundView : LinearLayout
    {
        Context context;

        public IndexBackgroundView(Context context) : base(context)
        {
            this.context = context;

            initView();
        }

        private void initView()
        {
            LayoutInflater inflater = LayoutInflater.From(Context.ApplicationContext);
            inflater.Inflate(Resource.Layout.viewBackgroundIndex, this);
            
        }
    }
}
