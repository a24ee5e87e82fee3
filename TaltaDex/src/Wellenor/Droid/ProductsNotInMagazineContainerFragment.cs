/*
 * Builds a tabbed product browser: one tab label and one pager page per product category, each
 * page a ProductsNotInMagazineFragment holding that category's products. The tabs, the pages,
 * listTextView and listTextViewContainer are all filled in the same loop over ProductCategories,
 * so index i means the same category everywhere. While the pager slides, OnPageScrolled grows the
 * label of the page coming into view and shrinks the others. OnPageSelected recolours the labels
 * and stores the selected index in the shared singleton, which OnCreateView resets to the first
 * category.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Org.Json;
using Object = Java.Lang.Object;

namespace Wellenor.Droid
{
	public class ProductsNotInMagazineContainerFragment : BaseFragment, ViewPager.IOnPageChangeListener
	{
		float buttonTextSizeBig = 28;
		float buttonTextSizeSmall = 18;
		private LinearLayout _productsTabContainer;
		private LinearLayout productsTabContent;
		private List<LinearLayout> listTextViewContainer;
		private List<TextView> listTextView;

		public ViewPagerDelayed _productsViewPager;

		List<ProductsNotInMagazineFragment> listProductsNotInMagazineFragment;
		View mainView;

		public override string GetFragmentName()
		{
			return "ProductsNotInMagazineContainerFragment";
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			initButtonTextSizes();
		}

		/// <summary>
		/// These are the text sizes for the selected and unselected tab labels, smaller on a phone.
		/// They must be set before OnCreateView styles the tabs, which is why OnCreate calls this.
		/// </summary>
		protected void initButtonTextSizes()
		{
			if (!WellenorSingleton.isIdiomPhone)
			{
				buttonTextSizeBig = 28;
				buttonTextSizeSmall = 18;
			}
			else
			{
				buttonTextSizeBig = 18;
				buttonTextSizeSmall = 12;
			}
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Runs on every call, even when the cached view is reused, so the pager is sent back
			// to the first category each time the view is requested.
			singleton.productsNotInMagazineContainerFragmentCurrentPage = 0;

				if (mainView == null)
				{
					mainView = inflater.Inflate(Resource.Layout.products_not_in_magazine_container_fragment, container, false);

					_productsTabContainer = mainView.FindViewById<LinearLayout>(Resource.Id.productsTabContainer);
					_productsViewPager = mainView.FindViewById<ViewPagerDelayed>(Resource.Id.productsViewPager);

					listProductsNotInMagazineFragment = new List<ProductsNotInMagazineFragment>();

					int i = 0;
					listTextViewContainer = new List<LinearLayout>();
					listTextView = new List<TextView>();


					// The tab strip takes 80 of the container's 100 weight units, with its height
					// of 0 left to the weight.
					_productsTabContainer.WeightSum = 100.0f;
					productsTabContent = new LinearLayout(Context);
					productsTabContent.Orientation = Orientation.Horizontal;
					productsTabContent.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 0, 80.0f);
					_productsTabContainer.AddView(productsTabContent);

					foreach (string cat in singleton.dataSource.ProductCategories)
					{
						ProductsNotInMagazineFragment f = new ProductsNotInMagazineFragment(singleton.dataSource.GetProductsInCategory(cat));
						listProductsNotInMagazineFragment.Add(f);

						LinearLayout linContainer = new LinearLayout(Context);
						linContainer.Orientation = Orientation.Horizontal;
						linContainer.LayoutParameters = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.MatchParent, 1.0f);
						productsTabContent.AddView(linContainer);
						listTextViewContainer.Add(linContainer);


						TextView textView = new TextView(Context);
						LinearLayout.LayoutParams textParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
						textParams.Gravity = GravityFlags.Center;
						textView.LayoutParameters = textParams;
						textView.Gravity = GravityFlags.Center;
						textView.Text = localize(cat);
						linContainer.AddView(textView);
						listTextView.Add(textView);

						

						i++;
					}
				// Here i equals the category count and each tab has weight 1, so the tabs share
				// the strip's width equally.
				productsTabContent.WeightSum = i;

				// Pages are added in category order, so page i matches tab i.
				WellenorSimpleFragmentPagerAdapter adapter = new WellenorSimpleFragmentPagerAdapter(ChildFragmentManager);


				foreach (ProductsNotInMagazineFragment f in listProductsNotInMagazineFragment)
					{
						adapter.AddFragment(f);
					}


					_productsViewPager.Adapter = adapter;
					_productsViewPager.OverScrollMode = OverScrollMode.Never;

					_productsViewPager.AddOnPageChangeListener(this);

					


					for (i = 0; i < singleton.dataSource.ProductCategories.Count; i++)
					{
						if (i == singleton.productsNotInMagazineContainerFragmentCurrentPage)
						{
							listTextView[i].TextSize = buttonTextSizeBig;
							listTextView[i].SetTextColor(WellenorDroidSingleton.RedColor);
						}
						else
						{
							listTextView[i].TextSize = buttonTextSizeSmall;
							listTextView[i].SetTextColor(WellenorDroidSingleton.DarkGrayColor);
						}

					// The tag carries the tab index, which _button_Click reads back to choose the
					// page.
					listTextViewContainer[i].Tag = i;
					listTextViewContainer[i].Click += new EventHandler(_button_Click);

					}
				}

				// Set after the pager has its adapter and listener, so it shows the stored page.
				Activity.RunOnUiThread(() =>
				{
					_productsViewPager.CurrentItem = singleton.productsNotInMagazineContainerFragmentCurrentPage;
				});
			((MainActivity)Activity).setCurrentBottomViewElement(EnumForBottomView.UseSwitchView);

			return mainView;
		}

		void OnItemClick(object sender, int position)
		{
		}

		public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
		{
			Activity.RunOnUiThread(() =>
			{
				 // Uses the pager's raw scroll offset rather than the callback arguments, and
				 // measures each tab's share against its page's left edge at pageWidth × i.
				 float currentScrollX = _productsViewPager.ScrollX;
				float pageWidth = _productsViewPager.Width;
				List<float> proportionScrolled = new List<float>();
				for (int i = 0; i < singleton.dataSource.ProductCategories.Count; i++)
				{
					// With pages 1000 pixels wide and ScrollX 400, tab 0 gets 1 - 0.4 = 0.6, which
					// gives size 18 + 10 × 0.6 = 24 on a non-phone. Tab 1 gets 0.4 and size 22.
					// Tab 2 gets 1 - 1.6 = -0.6, below zero, so it stays at the small size.
					float diffProportion = 1.0f - System.Math.Abs((currentScrollX - pageWidth * i) / pageWidth);
					proportionScrolled.Add(diffProportion);

					if (diffProportion >= 0)
					{
						listTextView[i].TextSize = buttonTextSizeSmall + (buttonTextSizeBig - buttonTextSizeSmall) * (proportionScrolled[i]);
					}
					else
					{
						listTextView[i].TextSize = buttonTextSizeSmall;
					}
				}
			});
		}

		public void OnPageScrollStateChanged(int state)
		{
		}

		/// <summary>
		/// Only colours change here; the sizes follow the scroll in OnPageScrolled.
		/// </summary>
		public void OnPageSelected(int position)
		{
			for (int i = 0; i < singleton.dataSource.ProductCategories.Count; i++)
			{
				if (i == position)
				{
					listTextView[i].SetTextColor(WellenorDroidSingleton.RedColor);
					singleton.productsNotInMagazineContainerFragmentCurrentPage = i;
				}
				else
				{
					listTextView[i].SetTextColor(WellenorDroidSingleton.DarkGrayColor);
				}
			}
		}

		private void _button_Click(object sender, EventArgs e)
		{
			View v = sender as View;
			if (v != null)
			{
				// A click on the tab already shown does nothing; any other tab makes the pager
				// scroll smoothly to its page.
				int i = (int)v.Tag;
				if (_productsViewPager.CurrentItem != i)
				{
					_productsViewPager.SetCurrentItem(i, true);
				}
			}
		}
	}
}
