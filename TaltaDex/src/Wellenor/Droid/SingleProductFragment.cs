/*
 * Shows one product in a SingleProductView built in code rather than inflated. The product comes
 * from the constructor or from a later setProduct call. Its image, title and ribbons are applied
 * on each OnCreateView, and again when setProduct gets a product while the view exists. Tablets
 * load Img, while phones load ImgPhone when it is set and fall back to Img. Tapping the info area
 * opens the product's Url in WebViewActivity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

using Android.Support.V7.Widget;
using Android.Support.V4.View;
using Square.Picasso;
using SymeNia;

namespace Wellenor.Droid
{
	public class SingleProductFragment : BaseFragment
	{
		private SingleProductView mainView;

		private ImageView backgroundImage;

		private LinearLayout topContainer;

		private LinearLayout bottomContainer;

		private LinearLayout textContainer;

		private TextView textTitle;

		private LinearLayout infoContainer;
		private ImageView infoImage;

		private WellenorProduct product;

		public override string GetFragmentName()
		{
			return "SingleProductFragment";
		}

		public SingleProductFragment(WellenorProduct product)
		{
			this.product = product;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater,
                                          ViewGroup container, Bundle savedInstanceState)
		{
			// The view and its click handler are created once, so repeated OnCreateView calls do
			// not stack handlers.
			if (mainView == null)
			{
				mainView = new SingleProductView(Context,false);
				mainView.infoContainer.Click += InfoContainer_Click;
			}

			// With no product, the view is returned without an image or text.
			if (product != null)
			{
				if (!WellenorSingleton.isIdiomPhone)
				{
					singleton.GetPicasso(mainView.Context)
						.Load(WellenorDroidSingleton.getImageForName(product.Img, false))
						.NoFade()
						.Into(mainView.backgroundImage);
				}
				else
				{
					// A null or empty ImgPhone counts as missing.
					if (!String.IsNullOrEmpty(product.ImgPhone))
					{
						singleton.GetPicasso(mainView.Context)
							.Load(WellenorDroidSingleton.getImageForName(product.ImgPhone, false))
							.NoFade()
							.Into(mainView.backgroundImage);	
					}
					else
					{
						singleton.GetPicasso(mainView.Context)
							.Load(WellenorDroidSingleton.getImageForName(product.Img, false))
							.NoFade()
							.Into(mainView.backgroundImage);    
					}
				}

				mainView.textTitleProduct.Text = product.Title;

				mainView.setRibbons(product);
			}

			((MainActivity)this.Activity).setCurrentBottomViewElement(EnumForBottomView.UseEmptyView);

			return mainView;
		}

		public void setProduct(WellenorProduct product)
		{
			// A null product is ignored and the previous one stays. Without a view the product is
			// only stored, and OnCreateView applies it later.
			if (product != null)
			{
				this.product = product;

				if (mainView != null)
				{
					// The image is chosen as in OnCreateView: ImgPhone only on phones.
					if (WellenorSingleton.isIdiomPhone && !String.IsNullOrEmpty(product.ImgPhone))
					{
						singleton.GetPicasso(mainView.Context)
							.Load(WellenorDroidSingleton.getImageForName(product.ImgPhone, false))
							.NoFade()
							.Into(mainView.backgroundImage);
					}
					else
					{
						singleton.GetPicasso(mainView.Context)
							.Load(WellenorDroidSingleton.getImageForName(product.Img, false))
							.NoFade()
							.Into(mainView.backgroundImage);
					}

					mainView.textTitleProduct.Text = product.Title;

					mainView.setRibbons(this.product);
				}
			}
		}

		void InfoContainer_Click(object sender, EventArgs e)
		{
			var intent = new Intent(Context, typeof(WebViewActivity));
			// Reads the current product field, so after setProduct the new product's Url is
			// opened.
			intent.PutExtra("urlToOpen", product.Url);
			Context.StartActivity(intent);
		}
	}
}
