/*
 * Shows a magazine spread of one or two page images inside a pinch-to-zoom wrapper. LoadPages
 * records the page arguments and, once the image views exist, passes them to DoLoadPages.
 * OnCreateView replays the recorded arguments into newly inflated views, so pages requested before
 * the view existed still appear. DoLoadPages empties both image views, starts cached Picasso loads
 * that report to OnSuccess or OnError, then arranges the halves with UpdateViews.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Graphics;
using Square.Picasso;
using Android.Content;
using Android.Runtime;
namespace Wellenor.Droid
{
    public class ScMagazinePageFragment : WellenorSimpleFragment, ICallback
    {
		/// <summary>
		/// Reset by each DoLoadPages, so OnError shows at most one message per page load even when
		/// both images fail.
		/// </summary>
		protected bool _hasPresentedError = false;

		protected int tmpPageNumber;
		protected string tmpLeftImgUrl;
		protected string tmpRightImageUrl;
		protected bool tmpIsSinglePage;

		/// <summary>
		/// Static, so every page fragment shares it: raised per successful load, lowered when a
		/// view holding a drawable is cleared; here only the debug log reads it.
		/// </summary>
		protected static int nImagesLoaded = 0;

		public ImageView LeftImageView { get; protected set; }
		public ImageView RightImageView { get; protected set; }

		protected RelativeLayout LeftRelativeLayout { get; set; }
		protected RelativeLayout RightRelativeLayout { get; set; }

		public int PageNumber { get; protected set; }


		public ScMagazinePageFragment() :base(null)
        {
        }

		protected ScMagazinePageFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
										   Bundle savedInstanceState)
		{
			View v = inflater.Inflate(Resource.Layout.ScMagazinePageViewItem, container, false);
			LeftImageView = v.FindViewById<ImageView>(Resource.Id.scula);
			RightImageView = v.FindViewById<ImageView>(Resource.Id.scuba);
			LeftRelativeLayout = v.FindViewById<RelativeLayout>(Resource.Id.lhs_relative);
			RightRelativeLayout = v.FindViewById<RelativeLayout>(Resource.Id.rhs_relative);


			// The pages stored by LoadPages are loaded here into the new image views: pages
			// requested before the views existed, and pages shown in views made before.
			DoLoadPages(tmpPageNumber, tmpLeftImgUrl, tmpRightImageUrl, tmpIsSinglePage);

			// resetZoom casts _view to PinchToZoomLayout, which holds only because of this
			// assignment.
			_view = new PinchToZoomLayout(Context);
			((PinchToZoomLayout)_view).AddView(v);

			return _view;
		}

		public void resetZoom()
		{
			if (_view != null)
			{
				((PinchToZoomLayout)_view).resetZoom();
			}
		}

		/// <summary>
		/// The arguments are kept for OnCreateView, which loads them into views made later. If the
		/// views do not exist yet, true is returned although nothing has loaded.
		/// </summary>
		public bool LoadPages(int pageNumber, string leftImgUrl, string rightImageUrl, bool isSinglePage){
			tmpPageNumber = pageNumber;
			tmpLeftImgUrl = leftImgUrl;
			tmpRightImageUrl = rightImageUrl;
			tmpIsSinglePage = isSinglePage;
			// LeftImageView is set only in OnCreateView, so null means the views do not exist yet;
			// the arguments stored above are loaded there instead.
			if (LeftImageView == null)
			{
				return true;
			}

			return DoLoadPages(pageNumber, leftImgUrl, rightImageUrl, isSinglePage);
		}

		protected void clearImageView(ImageView iv){
			// Cancelling first keeps a pending request from filling the view after it has been
			// emptied.
			singleton.GetPicasso(Context).CancelRequest(iv);
			if (iv.Drawable != null)
			{
				nImagesLoaded--;
			}
			try
			{
				// The cast throws when the drawable is null or not a BitmapDrawable; the catch
				// then skips recycling, and the final line still empties the view.
				Bitmap b = ((BitmapDrawable)iv.Drawable).Bitmap;
				iv.SetImageDrawable(null);
				if (b != null)
				{
					b.Recycle();
					b.Dispose();
				}
			}
			catch (Exception){

			}
			iv.SetImageDrawable(null);
		}

		protected bool DoLoadPages(int pageNumber, string leftImgUrl, string rightImageUrl, bool isSinglePage)
		{
			try
			{
				PageNumber = pageNumber;
				_hasPresentedError = false;
				clearImageView(LeftImageView);
				clearImageView(RightImageView);
              
				bool leftImgPresent = false;
				if (!string.IsNullOrWhiteSpace(leftImgUrl))
				{
					log.idebug(string.Format("Loading left image: {0}", leftImgUrl));
					// Passing this as the callback routes the result to OnSuccess or OnError.
					PicassoCacheControl.CachedRequestFor(Context, leftImgUrl).NoFade().Into(LeftImageView, this);
					leftImgPresent = true;
				}

				if (!string.IsNullOrWhiteSpace(rightImageUrl))
				{
					log.idebug(string.Format("Loading right image: {0}", rightImageUrl));
					PicassoCacheControl.CachedRequestFor(Context, rightImageUrl).NoFade().Into(RightImageView,this);
				}

				log.idebug("IMMAGINI CARICATE: " + nImagesLoaded);

				// Two pages unless isSinglePage; for a single page with only a right URL,
				// leftImgPresent stays false, so showRight is true and the right half is shown
				// centred.
				UpdateViews(!isSinglePage, !leftImgPresent);
				return true;
			}
			catch (Exception ex)
			{
				log.ilog(ex);
			}
			// Reached only after an exception has been logged.
			return false;
		}

		public void OnError()
		{
			if (!_hasPresentedError)
			{
				_hasPresentedError = true;
				if (singleton.checkNetwork())
				{
					singleton.showLocalizedError("err.download_failed");
				}
				else
				{
					singleton.showLocalizedError("err.no_connection");
				}
			}
			// Runs on every failure, not only the first one reported.
			WellenorDroidSingleton.clearMemoryCache();
		}

		public void OnSuccess()
		{
			nImagesLoaded++;
		}

		protected void UpdateViews(bool twoPages = false, bool showRight = false)
		{
			if (twoPages)
			{
				LeftRelativeLayout.Visibility = RightRelativeLayout.Visibility = ViewStates.Visible;

				RelativeLayout.LayoutParams lp = (RelativeLayout.LayoutParams)LeftImageView.LayoutParameters;
				// An anchor of 0 removes a rule; dropping the centring left by a single-page
				// layout and aligning the left image right and the right image left makes the two
				// pages meet in the middle.
				lp.AddRule(LayoutRules.CenterInParent, 0);
				lp.AddRule(LayoutRules.AlignParentRight, 1);
				LeftImageView.LayoutParameters = lp;

				RelativeLayout.LayoutParams rp = (RelativeLayout.LayoutParams)RightImageView.LayoutParameters;
				rp.AddRule(LayoutRules.CenterInParent, 0);
				rp.AddRule(LayoutRules.AlignParentLeft, 1);
				RightImageView.LayoutParameters = rp;
			}
			else
			{
				// Both halves are hidden first, then only the chosen one is made visible again.
				LeftRelativeLayout.Visibility = RightRelativeLayout.Visibility = ViewStates.Gone;
				RelativeLayout l;
				if (showRight)
				{
					l = RightRelativeLayout;
				}
				else
				{
					l = LeftRelativeLayout;
				}
				l.Visibility = ViewStates.Visible;

				RelativeLayout.LayoutParams lp = (RelativeLayout.LayoutParams)LeftImageView.LayoutParameters;
				// Both alignment rules left by a two-page layout are removed so the centring takes
				// effect.
				lp.AddRule(LayoutRules.AlignParentLeft, 0);
				lp.AddRule(LayoutRules.AlignParentRight, 0);
				lp.AddRule(LayoutRules.CenterInParent, 1);
				LeftImageView.LayoutParameters = lp;

				lp = (RelativeLayout.LayoutParams)RightImageView.LayoutParameters;
				lp.AddRule(LayoutRules.AlignParentLeft, 0);
				lp.AddRule(LayoutRules.AlignParentRight, 0);
				lp.AddRule(LayoutRules.CenterInParent, 1);
				RightImageView.LayoutParameters = lp;
			}
		}
    }
}
