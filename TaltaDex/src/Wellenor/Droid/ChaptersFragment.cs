/*
 * Shows the magazine's chapters as a list on phones and as a grid on tablets, and manages
 * downloading their PDF pages through Picasso. On each view creation, every chapter's
 * downloaded-page set is rebuilt from the Picasso cache. The download button opens a dialog: it
 * offers to clear the cache if the chapter is complete, or to download it otherwise. Downloads
 * start one fetch per missing page, tagged by chapter index. Each finished fetch updates its
 * chapter and cell. downloadingChapters tracks chapters with fetches still open, so one summary
 * message can be shown when the last one ends.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using SymeNia;
using TaltaDex;
using Com.Pnikosis.Materialishprogress;
using Square.Picasso;

namespace Wellenor.Droid
{
	public class ChaptersFragment : BaseFragment
	{
		public RecyclerView _recyclerView;
		public RecyclerView.LayoutManager _layoutManager;

		public ChaptersElementAdapter _adapter;

		private int spacingInPixels;

		private int verticalSpace;

		/// <summary>
		/// The same list object as the magazine's Chapters that the adapter is given, so marks
		/// written here show up when cells are rebound.
		/// </summary>
		protected List<MagazineChapter> _dataSource;

		/// <summary>
		/// Chapters started and not yet finished. It is locked on every change because fetch
		/// callbacks update it.
		/// </summary>
		protected List<MagazineChapter> downloadingChapters;
		/// <summary>
		/// Error total added up over all chapters finishing in one round, reset once the round
		/// ends.
		/// </summary>
		protected int downloadErrors;
		/// <summary>
		/// Chooses whether a round with no errors ends with a success message.
		/// </summary>
		protected bool isMassDownload;

		View mainView;

		public override string GetFragmentName()
		{
			return "ChaptersFragment";
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			_dataSource = singleton.dataSource.Magazine.Chapters;
			downloadingChapters = new List<MagazineChapter>(_dataSource.Count);
		}

		public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			// Runs before the view exists on the first call, so UpdateCellForIndex skips the cells
			// then and the adapter binds from the refreshed data later.
			updateDownloadStatus(_dataSource);

			// The view is built once and kept, so later calls only refresh download status and
			// hand back the same view.
			if (mainView == null)
			{
				mainView = inflater.Inflate (Resource.Layout.fragment_magazine_indices_grid, container, false);
				_recyclerView = mainView.FindViewById<Android.Support.V7.Widget.RecyclerView> (Resource.Id.recycler_view);

				Android.Content.Res.Orientation orientation = base.Resources.Configuration.Orientation;
				// Phones get a single list. Tablets get 3 columns in portrait or 4 in landscape,
				// matching the row heights the adapter picks.
				if(WellenorSingleton.isIdiomPhone)
					_layoutManager =new PreCachingLinearlayoutManager(base.Activity);
				else if (orientation == Android.Content.Res.Orientation.Portrait)
					_layoutManager = new GridLayoutManager (base.Activity, 3);
				else if (orientation == Android.Content.Res.Orientation.Landscape)
					_layoutManager = new GridLayoutManager (base.Activity, 4);

				if(WellenorSingleton.isIdiomPhone)
					spacingInPixels = SKAndroidHelper.dipToPx(0);
				else
					spacingInPixels = SKAndroidHelper.dipToPx(1);

				_recyclerView.AddItemDecoration (new SpacesItemDecoration (spacingInPixels));
				setVerticalSpace();
				_recyclerView.SetLayoutManager (_layoutManager);

				_adapter = new ChaptersElementAdapter (singleton.dataSource.Magazine.Chapters, verticalSpace);
				_adapter.ItemClick += OnItemClick;
				_adapter.ItemDownloadClick += OnItemDownloadClick;
				_recyclerView.SetAdapter (_adapter);
				_recyclerView.OverScrollMode = OverScrollMode.Never;
			}
			return mainView;
		}
			
		void OnItemClick (object sender, int position)
		{
			((MainActivity)base.Activity).goToMagazineChapter (position);
		}

		void OnItemDownloadClick (object sender, ChaptersElementViewHolder e)
		{
			DownloadButtonPressedForPosition (e.AdapterPosition);
		}

		private void setVerticalSpace(){
			// For example, 10 products and 2 px spacing give 2*((10/4+1)*2) = 2*6 = 12. On phones
			// the spacing is 0, so the result is 0.
			verticalSpace = spacingInPixels*((singleton.dataSource.MagazineProducts.Count/4+1)*2);
		}
    
		public void UpdateCellForIndex(int position)
        {
			// Returns quietly until the view exists. A cell that is off screen has no holder and
			// is left for the next bind.
			if (_recyclerView == null)
				return;

			MagazineChapter ch = _dataSource [position];
			float p = ((float)ch.TotalPagesDownloaded) / ((float)ch.TotalPages);
			ChaptersElementViewHolder vh = (ChaptersElementViewHolder)_recyclerView.FindViewHolderForAdapterPosition (position);

			if (vh != null) {
				if (p >= 1) {
					vh.progressWheel.Visibility = ViewStates.Gone;
					vh.imageDownload.Visibility = ViewStates.Visible;
					singleton.GetPicasso (Context).Load (Resource.Drawable.download_ok).NoFade ().Into (vh.imageDownload);
				} else {
					vh.imageDownload.Visibility = ch.IsInDownload ? ViewStates.Gone : ViewStates.Visible;
					singleton.GetPicasso (Context).Load (Resource.Drawable.download_not_in_download).NoFade ().Into (vh.imageDownload);
					vh.progressWheel.Progress = p;
					vh.progressWheel.Visibility = ch.IsInDownload ? ViewStates.Visible : ViewStates.Gone;
				}
			}
        }

		/// <summary>
		/// Recomputes each chapter's PageDownloaded from scratch. A page counts as downloaded only
		/// if its URL is present in the Picasso cache.
		/// </summary>
		protected void updateDownloadStatus(List<MagazineChapter> chapters){
			int i = 0;
			foreach(MagazineChapter chpt in chapters){
				chpt.PageDownloaded.Clear();
				for (int page = chpt.PageFrom; page <= chpt.FinalPage; page++) {
					if (PicassoCacheControl.ExistsForUrl(singleton.getUrlForPdfPage(page - Global.PdfPageOffset)))
						chpt.PageDownloaded.Add (page);
				}
				UpdateCellForIndex(i);
				i++;
			}
		}

		protected void DownloadButtonPressedForPosition(int position){
			// A complete chapter can only be cleared. Any other chapter needs a network connection
			// before the download dialog opens.
			if(_dataSource[position].TotalPagesDownloaded == _dataSource[position].TotalPages){
				if(!WellenorSingleton.isIdiomPhone){
					ScAlertDialog alert = new ScAlertDialog(base.Activity, SCAlertDialogType.Clear);
					alert.setChapter(_dataSource[position].OneRowLocalizedTitle, position);
					alert.DialogAction += Alert_ClearCacheAction;
					alert.Show();
				}else{
					ScAlertDialogPhone alert = new ScAlertDialogPhone(base.Activity, SCAlertDialogType.Clear);
					alert.setChapter(_dataSource[position].OneRowLocalizedTitle, position);
					alert.DialogAction += Alert_ClearCacheAction;
					alert.Show();
				}
			}else{
				if(!singleton.checkNetwork()){
					singleton.showLocalizedError("err.no_connection");
					return;
				}
				if(!WellenorSingleton.isIdiomPhone){
					ScAlertDialog alert = new ScAlertDialog(base.Activity, SCAlertDialogType.Download);
					alert.setChapter(_dataSource[position].OneRowLocalizedTitle, position);
					alert.DialogAction += DownloadDialog_DownloadAction;
					alert.Show();
				}else{
					ScAlertDialogPhone alert = new ScAlertDialogPhone(base.Activity, SCAlertDialogType.Download);
					alert.setChapter(_dataSource[position].OneRowLocalizedTitle, position);
					alert.DialogAction += DownloadDialog_DownloadAction;
					alert.Show();
				}
			}
		}

		void DownloadDialog_DownloadAction(ScAlertDialog dialog, object sender, int chapterIndex)
		{
			// A negative index means all chapters.
			if (chapterIndex >= 0)
				DownloadChapterAtIndex (chapterIndex);
			else
				DownloadAll ();
		}

		void Alert_ClearCacheAction(ScAlertDialog dialog, object sender, int chapterIndex)
		{
			// First stops the pending page fetches of the chapters being cleared (each chapter's
			// fetches carry its own tag), so a running download cannot write pages back after the
			// cache is cleared; the downloads of the other chapters go on.
			for (int i = 0; i < _dataSource.Count; i++) {
				if (chapterIndex < 0 || i == chapterIndex)
					singleton.GetPicasso (Context).CancelTag (WellenorDroidSingleton.WellenorTag + "_" + i);
			}

			if (chapterIndex >= 0) {
				MagazineChapter ch = _dataSource [chapterIndex];
				for (int page = ch.PageFrom; page <= ch.FinalPage; page++) {
					PicassoCacheControl.RemoveForUrl (singleton.getUrlForPdfPage (page - Global.PdfPageOffset));
				}
				ch.ClearDownloadInfo ();
				UpdateCellForIndex (chapterIndex);
			} else {
				// Clearing everything empties the whole Picasso cache, then resets every chapter
				// and cell; the cancelled downloads give no callbacks, so none is left running.
				PicassoCacheControl.Purge ();
				lock (downloadingChapters)
					downloadingChapters.Clear ();
				downloadErrors = 0;
				isMassDownload = false;
				int i = 0;
				foreach (MagazineChapter ch in _dataSource) {
					ch.ClearDownloadInfo ();
					UpdateCellForIndex (i);
					i++;
				}
			}
		}

		public void DownloadAll()
		{
			for (int chapterIndex = 0; chapterIndex < _dataSource.Count; chapterIndex++) 
				DownloadChapterAtIndex (chapterIndex);
			// Set after all chapters are started, and only while some are still running: a chapter
			// that ends at once inside the loop finishes before the flag is true, and when all do,
			// none is left to reset it.
			lock (downloadingChapters)
				isMassDownload = downloadingChapters.Count > 0;
		}

		public void DownloadChapterAtIndex(int chapterIndex)
		{
			MagazineChapter ch = _dataSource[chapterIndex];
			// A chapter already downloading is left to that download; fetching its pages again
			// would count them twice, and the chapter would never end.
			if (ch.IsInDownload)
				return;
			// Registered before any fetch starts, so a page finishing early cannot find the
			// chapter missing from the list.
			ChapterDownloadStarted (ch);

			bool hasAnyPDFtoDownload = false;

			for (int page = ch.PageFrom; page <= ch.FinalPage; page++) {
				ch.DownloadErrors = 0;
				// Only pages missing from PageDownloaded are fetched. IsInDownload is set only
				// once at least one fetch starts.
				if(!ch.PageDownloaded.Contains(page)){
					hasAnyPDFtoDownload = true;
					String pageUrl = singleton.getUrlForPdfPage(page - Global.PdfPageOffset);
					// A per-iteration copy, so each callback records its own page rather than the
					// loop's final value.
					int index = page;
					ch.IsInDownload = true;
					// The per-chapter tag lets the clear action cancel just this chapter's
					// fetches. NoCache keeps the page out of Picasso's memory cache. The
					// callback's flag is negated to form the error argument.
					singleton.GetPicasso(Context)
						.Load(pageUrl)
						.Tag(WellenorDroidSingleton.WellenorTag + "_" + chapterIndex)
						.MemoryPolicy(MemoryPolicy.NoCache)
						.Fetch(new PicassoCallback((sender, e) => PageDownloadFinished(index, ch, chapterIndex, !e)));
				}
			}

			if (hasAnyPDFtoDownload) {
				UpdateCellForIndex (chapterIndex);
			} else {
				// With nothing left to fetch, the chapter is removed from the download list at
				// once.
				ChapterDownloadFinished (ch);
			}
		}

		protected void PageDownloadFinished(int page, MagazineChapter ch, int position, bool error)
		{
			log.idebug (string.Format ("Image:{0} ({1}) finished", page, ch.Title));
			if(!error)
				ch.PageDownloaded.Add(page);
			else
				ch.DownloadErrors ++;

			// The chapter is done once successes plus failures reach the page total. For example,
			// with 10 pages, 7 downloaded and 3 errors, 7+3 = 10, so IsInDownload becomes false.
			ch.IsInDownload = ! (ch.TotalPages == ch.TotalPagesDownloaded + ch.DownloadErrors);

			if (!ch.IsInDownload)
				ChapterDownloadFinished (ch);

			UpdateCellForIndex (position);
		}

		protected void ChapterDownloadStarted(MagazineChapter ch)
		{
			lock(downloadingChapters)
			{
				downloadingChapters.Add(ch);
				log.idebug (string.Format ("Count:{0} Added chapter {1}", downloadingChapters.Count, ch.Title));
			}
		}

		protected void ChapterDownloadFinished(MagazineChapter ch)
		{
			bool alldone = false;
			lock(downloadingChapters)
			{
				// The chapter's errors are added in the same lock as the count check, so the last
				// chapter to finish sees the full total.
				downloadingChapters.Remove(ch);
				downloadErrors += ch.DownloadErrors;
				alldone = (downloadingChapters.Count == 0);
				log.idebug (string.Format ("Count:{0} Removed chapter {1}", downloadingChapters.Count, ch.Title));
			}

			if (alldone) {
				log.idebug ("ALL DONE!");
				// On errors, the message depends on whether the network is currently up. With no
				// errors, a message is shown only for a download-all round.
				if (downloadErrors > 0) {
					if (singleton.checkNetwork ())
						singleton.showLocalizedError ("err.download_failed");
					else
						singleton.showLocalizedError ("err.no_connection");
				} else {
					if (isMassDownload)
						singleton.showLocalizedInfo ("info.all_download_succeded");
				}	
				downloadErrors = 0;
				isMassDownload = false;
			}
		}

		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged(newConfig);

			// Phones use a list layout with no span count to change.
			if (WellenorSingleton.isIdiomPhone)
				return;

			// The layout manager is a grid here because tablets always build one; the span count
			// follows the new orientation and the cells are redrawn.
			Android.Content.Res.Orientation orientation = base.Resources.Configuration.Orientation;

			if (orientation == Android.Content.Res.Orientation.Portrait)
			{
				base.Activity.RunOnUiThread(() =>
					{
						((GridLayoutManager)_layoutManager).SpanCount = 3;
						_adapter.NotifyDataSetChanged();
					});
				return;
			}

			if (orientation == Android.Content.Res.Orientation.Landscape) {
				base.Activity.RunOnUiThread(() =>
					{
						((GridLayoutManager)_layoutManager).SpanCount = 4;
						_adapter.NotifyDataSetChanged();
					});
			}
		}
	}
}
