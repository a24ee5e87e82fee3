/*
 * Feeds the magazine's chapter list into a RecyclerView. Each row shows a thumbnail, the chapter's
 * first page number, its localized title and either a download icon or a progress wheel. Row
 * heights are worked out from the attached RecyclerView's height when a holder is created, and
 * content is filled in when a holder is bound. A tap on the row raises ItemClick and a tap on the
 * download area raises ItemDownloadClick; the owning screen subscribes to both.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Square.Picasso;

namespace Wellenor.Droid
{
	public class ChaptersElementAdapter : RecyclerView.Adapter
	{
		public event EventHandler<int> ItemClick;
		public event EventHandler<ChaptersElementViewHolder> ItemDownloadClick;

		/// <summary>
		/// Set in OnAttachedToRecyclerView and used for its height in OnCreateViewHolder and its
		/// Context in OnBindViewHolder, so both rely on the adapter being attached first.
		/// </summary>
		private RecyclerView recyclerView;
		protected  List<MagazineChapter> _dataSource;
		/// <summary>
		/// Pixels taken off the RecyclerView height before that height is split into rows.
		/// </summary>
		private int verticalSpace;

		public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
		{
			base.OnAttachedToRecyclerView(recyclerView);
			this.recyclerView = recyclerView;
		}

		public ChaptersElementAdapter (List<MagazineChapter> dataSource, int verticalSpace)
		{
			_dataSource = dataSource;
			this.verticalSpace = verticalSpace;
		}

		public override RecyclerView.ViewHolder OnCreateViewHolder (ViewGroup parent, int viewType)
		{
			//inflate your layout and pass it to view holder
			View view = LayoutInflater.From (parent.Context).Inflate (Resource.Layout.element_chapter_item_big, parent, false);
			var vh = new ChaptersElementViewHolder (view, OnClick);

			var layoutParams = view.LayoutParameters;

			// Phones divide in floating point so about 2.6 rows fit: with height 1200 and
			// verticalSpace 12, 1188/2.6 = 456.9, floored to 456. Tablets divide integers first,
			// giving 1188/6 = 198 in portrait or 1188/4 = 297 in landscape. Any other orientation
			// keeps the inflated height.
			if(WellenorSingleton.isIdiomPhone)
				layoutParams.Height = (int)Math.Floor( (recyclerView.Height - verticalSpace)/2.6);
			else{
				Android.Content.Res.Orientation orientation = WellenorDroidSingleton.Instance.orientation;
				if (orientation == Android.Content.Res.Orientation.Portrait)
					layoutParams.Height = (int)Math.Floor( (double)((recyclerView.Height - verticalSpace)/6));
				else if (orientation == Android.Content.Res.Orientation.Landscape) {
					layoutParams.Height = (int)Math.Floor( (double)((recyclerView.Height - verticalSpace)/4));
				}
			}
			view.LayoutParameters = layoutParams;
			// The holder itself is passed on, so the listener reads the holder's adapter position
			// at click time.
			vh.downloadContainer.Click += (sender, e) => {
				if(ItemDownloadClick != null)
					ItemDownloadClick(this, vh);
			};
			return vh;
		}

		public override void OnBindViewHolder (RecyclerView.ViewHolder holder, int position)
		{
			var vh = (ChaptersElementViewHolder)holder;
			MagazineChapter data = _dataSource[position];

			WellenorDroidSingleton.Instance.GetPicasso(recyclerView.Context).Load(WellenorDroidSingleton.getImageForName(data.Img, true)).Fit().CenterCrop().Into(vh.imageBackground);

			WellenorDroidSingleton.Instance.GetPicasso(recyclerView.Context).Load(Resource.Drawable.download_not_in_download).Into(vh.imageDownload);

			vh.textNumberPage.Text = data.PageFrom.ToString();
			vh.textNumberPage.SetTextColor(WellenorDroidSingleton.LightTextColor);

			vh.textTitle.Text = TaltaDex.SKLocalization.Instance.localizedString(data.Title, null, null);
			vh.textTitle.SetTextColor(WellenorDroidSingleton.LightTextColor);

			vh.progressWheel.BarColor = (int)WellenorDroidSingleton.LightTextColor;

			// Fraction of pages already downloaded. At 1 or more the done icon shows. Below 1, the
			// wheel shows while IsInDownload is set and the plain download icon shows while it is
			// not.
			float p = ((float)data.TotalPagesDownloaded) / ((float)data.TotalPages);
			if (p >= 1) {
				vh.progressWheel.Visibility = ViewStates.Gone;
				vh.imageDownload.Visibility = ViewStates.Visible;
				WellenorDroidSingleton.Instance.GetPicasso(recyclerView.Context).Load(Resource.Drawable.download_ok).Into (vh.imageDownload);
			} else {
				vh.imageDownload.Visibility = data.IsInDownload ? ViewStates.Gone : ViewStates.Visible;
				WellenorDroidSingleton.Instance.GetPicasso(recyclerView.Context).Load(Resource.Drawable.download_not_in_download).Into (vh.imageDownload);
				vh.progressWheel.SetInstantProgress (p);
				vh.progressWheel.Visibility = data.IsInDownload ? ViewStates.Visible : ViewStates.Gone;
			}
		}

		public override int ItemCount
		{
			get { return _dataSource.Count;}
		}

		/// <summary>
		/// Handed to each holder as its click callback and re-raised as ItemClick with the same
		/// position.
		/// </summary>
		void OnClick (int position)
		{
			if (ItemClick != null)
				ItemClick (this, position);
		}
	}
}
