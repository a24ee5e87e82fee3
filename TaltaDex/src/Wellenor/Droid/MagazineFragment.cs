/*
 * Shows the magazine in a pager, with one page per item in portrait and two in landscape, and with
 * buttons that step one item back or forward. Jumps requested before the view exists are parked in
 * jumpToChapter or jumpToPage and replayed once when OnCreateView builds the pager. When the pager
 * comes to rest, OnPageScrolled maps the item back to a magazine page and stores it in
 * _currentPage and the singleton. It raises PageChanged if the page changed.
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
using Newtonsoft.Json;
using Android.Gestures;
using TaltaDex;
using SymeNia;

namespace Wellenor.Droid
{
	/// <summary>
	/// Raised with the fragment and the new magazine page whenever the page the pager rests on
	/// changes.
	/// </summary>
	public delegate void MagazineFragmentPageChanged(MagazineFragment sender, int page);

	public class MagazineFragment : BaseFragment, ViewPager.IOnPageChangeListener
	{
		public MagazineFragmentPageChanged PageChanged { get; set; }

		public ViewPager magazineViewPager;
		protected View leftButton;
		protected View rightButton;
		protected View mainView;

		protected ScMagazineFragmentPagerAdapter _magazineAdapter;
		/// <summary>
		/// Last magazine page seen by OnPageScrolled; it stays -1 until the pager first settles.
		/// </summary>
		protected int _currentPage = -1;

		/// <summary>
		/// Jumps queued while the adapter or pager does not exist yet; -1 means none is pending.
		/// </summary>
		protected int jumpToChapter = -1;
		protected int jumpToPage = -1;

		/// <summary>
		/// Reads the adapter directly, so OnCreateView must have run first.
		/// </summary>
		public int PagesPerView
		{
			get { return _magazineAdapter.PagesPerFragment; }
		}

		public override System.String GetFragmentName()
		{
			return "";
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override void OnDetach()
		{
			base.OnDetach();
		}

		public override void OnAttach(Activity activity)
		{
			base.OnAttach(activity);
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			outState.PutString("fix", "workaround");
			base.OnSaveInstanceState(outState);
		}

		public override View OnCreateView(LayoutInflater inflater,
                                          ViewGroup container, Bundle savedInstanceState)
		{
			if (mainView == null)
			{
				mainView = inflater.Inflate(Resource.Layout.magazineFragment, container, false);

				magazineViewPager = mainView.FindViewById<ViewPager>(Resource.Id.magazineViewPager);
				leftButton = mainView.FindViewById<View>(Resource.Id.leftButton);
				rightButton = mainView.FindViewById<View>(Resource.Id.rightButton);

				_magazineAdapter = new ScMagazineFragmentPagerAdapter(singleton.dataSource.Magazine, ChildFragmentManager);

				magazineViewPager.OffscreenPageLimit = 1;

				// Sets the pages per item from the current orientation before the adapter is
				// handed to the pager.
				OrientationChanged(Resources.Configuration.Orientation);
				magazineViewPager.Adapter = _magazineAdapter;

				magazineViewPager.OverScrollMode = OverScrollMode.Never;

				magazineViewPager.AddOnPageChangeListener(this);

				// ViewPager clamps the target item into range, so stepping past the first or last
				// item leaves the pager where it is.
				leftButton.Click += (sender, e) =>
				{
					magazineViewPager.SetCurrentItem(magazineViewPager.CurrentItem - 1, true);
				};

				rightButton.Click += (sender, e) =>
				{
					magazineViewPager.SetCurrentItem(magazineViewPager.CurrentItem + 1, true);
				};

				// A queued chapter wins over a queued page. With neither, the page kept in the
				// singleton is restored as a real page, without the +2 shift.
				if (jumpToChapter >= 0)
				{
					GoToChapterAtIndex(jumpToChapter);
				}
				else if (jumpToPage >= 0)
				{
					GoToPage(jumpToPage, false);
				}
				else
				{
					if (singleton.magazineFragmentCurrentPage >= 0)
					{
						GoToPage(singleton.magazineFragmentCurrentPage, true);
					}
				}
				jumpToPage = jumpToChapter = -1;
			}

			((MainActivity)this.Activity).setCurrentBottomViewElement(EnumForBottomView.UseNavigatorView);

			return mainView;
		}

		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged(newConfig);
			OrientationChanged(newConfig.Orientation);
		}

		protected void OrientationChanged(Android.Content.Res.Orientation newOrientation)
		{
			// Landscape gives 2 pages per item and any other orientation gives 1. _currentPage is
			// then turned into a pager item under the new count, so the same magazine page stays
			// in view.
			_magazineAdapter.SetPagesPerFragment((newOrientation == Android.Content.Res.Orientation.Landscape) ? 2 : 1, false);
			magazineViewPager.SetCurrentItem(_magazineAdapter.pageForMagazinePage(_currentPage), false);
			_magazineAdapter.UpdateDatas();
		}

		public void GoToChapterAtIndex(int chapterIndex)
		{
			if (_magazineAdapter != null)
			{
				// The chapter's page goes through GoToPage with realPages false, so it receives
				// the +2 shift.
				GoToPage(_magazineAdapter.MagazinePageForChapter(chapterIndex), false);
			}
			else
			{
				jumpToChapter = chapterIndex;
			}
		}

		public void GoToPage(int pageNumber, bool realPages)
		{
			// When realPages is false the page number is shifted by +2. For example, 5 becomes
			// 7. When it is true the number is used unchanged. The real page is stored.
			int pageToGo = pageNumber - ((realPages) ? 0 : -2);
			singleton.magazineFragmentCurrentPage = pageToGo;

			if (magazineViewPager != null)
			{
				// _currentPage is set when the pager settles on the item (OnPageScrolled).
				magazineViewPager.SetCurrentItem(_magazineAdapter.pageForMagazinePage(pageToGo), true);
			}
			else
			{
				jumpToPage = pageNumber;
			}
		}

		public void OnPageScrollStateChanged(int state)
		{
		}

		public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
		{
			// A zero offset means the pager is at rest on position, not between two items.
			if (positionOffset == 0f && _magazineAdapter != null)
			{
				int iCurrentPage = _magazineAdapter.magazinePageForPage(position);

				_magazineAdapter.resetAllPages();

				if (iCurrentPage != _currentPage)
				{
					_currentPage = iCurrentPage;

					singleton.magazineFragmentCurrentPage = iCurrentPage;

					log.idebug(string.Format("Scrolled to page {0}, position {1} ", _currentPage, position));

					if (PageChanged != null)
					{
						PageChanged(this, _currentPage);
					}
				}
			}
		}

		public void OnPageSelected(int position)
		{
		}

		/// <summary>
		/// Afterwards magazineViewPager is null, so later GoToPage calls only queue into
		/// jumpToPage.
		/// </summary>
		public void Clean()
		{
			if (magazineViewPager != null)
			{
				magazineViewPager.Dispose();
				magazineViewPager = null;
			}

			if (_magazineAdapter != null)
			{
				_magazineAdapter.Reset();
			}
			WellenorDroidSingleton.clearMemoryCache();
		}
	}
}
