/*
 * Pages through a magazine PDF with a recycling fragment pager, showing one or more PDF pages per
 * item. The item count stays at zero until UpdateDatas computes it. The base class pools a few
 * fragments and passes each new or released fragment to RecycleFragmentAdapterForPage.
 * pageForMagazinePage and magazinePageForPage convert between item indexes and PDF page numbers.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Views;

namespace Wellenor.Droid
{
	public class ScMagazineFragmentPagerAdapter : ScRecycleFragmentAdapter<ScMagazinePageFragment>
	{
		protected WellenorMagazine _magazine;
		protected int _totalPages;

		public int PagesPerFragment
		{
			get => _pagesPerFragment;
			set => SetPagesPerFragment(value, true);
		}

		/// <summary>
		/// Passing false changes the mapping without rebuilding the items; the caller must then
		/// call UpdateDatas itself.
		/// </summary>
		public void SetPagesPerFragment(int value, bool updateDatas)
		{
			_pagesPerFragment = value;
			if (updateDatas) UpdateDatas();
		}


		protected int _pagesPerFragment = 1;

		protected ScMagazineFragmentPagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public ScMagazineFragmentPagerAdapter(WellenorMagazine magazine, FragmentManager fragmentManager) : base(0, 3, fragmentManager)
		{
			_magazine = magazine;
            _totalPages = _magazine.TotalPages - Global.PdfPageOffset;
        }

		public override void UpdateDatas()
		{
			// With two pages per item the first item shows page 1 alone, so the total needs one
			// extra item: 10 pages give 10 / 2 + 1 = 6 items, 11 pages 11 / 2 + 1 = 6.
			_pages = _totalPages / _pagesPerFragment;
			if (PagesPerFragment % 2 == 0)
			{
				_pages++;
			}
			base.UpdateDatas();
		}

        protected override void WillInvalidateFragment(ScMagazinePageFragment fragment)
		{
			base.WillInvalidateFragment(fragment);
			log.idebug($"invalidating fragment for page {fragment.PageNumber}, isAdded:{fragment.IsAdded}");
		}

		public int MagazinePageForChapter(int chapterIndex)
		{
			return _magazine.Chapters [chapterIndex].PageFrom;
		}

		public int pageForMagazinePage(int magazinePage)
		{
			// With two pages per item, magazine page 1 maps to item 0 and pages 2 and 3 map to
			// item 1. With one page per item, page 5 maps to item 4.
			return  (int)Math.Floor((float)(magazinePage - ((PagesPerFragment % 2 == 0) ? 0 : 1)) / _pagesPerFragment);
		}

		public int magazinePageForPage(int page)
		{
			return page * _pagesPerFragment + ((PagesPerFragment % 2 == 0 && page != 0) ? 0 : 1);
		}

		public void resetAllPages()
		{
            lock (_fragmentQueue)
            {
                foreach (ScMagazinePageFragment fragment in _fragmentQueue)
                {
                    fragment.resetZoom();
                }
            }
		}


        protected override void RecycleFragmentAdapterForPage(ScMagazinePageFragment fragment, int page)
        {

            string pageUri = null, nextPageUri = null;
            // A page of -1 comes from the base class when it releases a fragment, and it leaves
            // both URIs null.
            if (page >= 0)
            {
                int magazinePage = magazinePageForPage(page);
                // With two pages per item, item 0 has no left page: magazinePage is 1, pageUri
                // stays null and nextPageUri gets page 1. Item 1 gets pages 2 and 3.
                pageUri = (page > 0 || _pagesPerFragment == 1) ? WellenorSingleton.Instance.getUrlForPdfPage(magazinePage) : null;
				nextPageUri = (magazinePage < _totalPages && _pagesPerFragment > 1) ? WellenorSingleton.Instance.getUrlForPdfPage((pageUri == null ? magazinePage : magazinePage + 1)) : null;
            }

            fragment.LoadPages(page, pageUri, nextPageUri, _pagesPerFragment == 1);
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object objectValue)
        {
            try
            {
                base.DestroyItem(container, position, objectValue);
            }
			catch (Exception e)
            {
				// An exception while removing the fragment is logged and swallowed, so the pager
				// carries on.
				log.ilog(e);
            }
		}
	}
}
