/*
 * Shows three child screens in a pager whose swiping is off, so pages change only through
 * SetCurrentItem. The screens are chapters, magazine products and products outside the magazine.
 * The view, pager and child fragments are built once and kept in fields. Each OnCreateView then
 * moves the pager to singleton.indexFragmentCurrentPage and switches the activity's bottom bar.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using TaltaDex;

namespace Wellenor.Droid
{
	public class IndexFragment : BaseFragment
	{
		public NoScrollViewPager viewPager;

		private View mainView;

		public ChaptersFragment chaptersFragment;
		public ProductsFragment productsFragment;
		public ProductsNotInMagazineContainerFragment productsFragmentNotInMagazine;

		public override string GetFragmentName()
		{
			return "IndexFragment";
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater,
                                          ViewGroup container, Bundle savedInstanceState)
		{
			// Later calls return the cached view, so the pager and child fragments are reused
			// rather than rebuilt.
			if (mainView == null)
			{
				mainView = inflater.Inflate(Resource.Layout.indexFragment, container, false);

				viewPager = mainView.FindViewById<NoScrollViewPager>(Resource.Id.viewPager);

				chaptersFragment = new ChaptersFragment();
				productsFragment = new ProductsFragment();
				productsFragmentNotInMagazine = new ProductsNotInMagazineContainerFragment();

				var adapter = new WellenorSimpleFragmentPagerAdapter(ChildFragmentManager);

				// Insertion order fixes the page indexes that indexFragmentCurrentPage refers to:
				// 0 is chapters, 1 is products and 2 is products not in the magazine.
				adapter.AddFragment(chaptersFragment);
				adapter.AddFragment(productsFragment);
				adapter.AddFragment(productsFragmentNotInMagazine);

				viewPager.Adapter = adapter;

				viewPager.OverScrollMode = OverScrollMode.Never;
			}

			viewPager.SetCurrentItem(singleton.indexFragmentCurrentPage, true);

			((MainActivity)this.Activity).setCurrentBottomViewElement(EnumForBottomView.UseSwitchView);

			return mainView;
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
		}
	}
}
