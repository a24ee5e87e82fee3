/*
 * Holds the child views of one chapter row, each looked up once by id from the inflated layout so
 * binding can set them directly.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Support.V7.Widget;
using Android.Widget;
using Com.Pnikosis.Materialishprogress;

namespace Wellenor.Droid
{
	public class ChaptersElementViewHolder : RecyclerView.ViewHolder
	{
		public ImageView imageBackground { get; private set; }
		public TextView textNumberPage{ get; private set; }
		public FrameLayout downloadContainer { get; private set; }
		public ImageView imageDownload { get; private set; }
		public ProgressWheel progressWheel { get; private set; }
		public TextView textTitle { get; private set; }

		public ChaptersElementViewHolder(View itemView,Action<int> listener)
		:base(itemView)
		{
			imageBackground = itemView.FindViewById<ImageView>(Resource.Id.imageBackground);
			textNumberPage = itemView.FindViewById<TextView>(Resource.Id.textNumberPage);
			textTitle = itemView.FindViewById<TextView>(Resource.Id.textTitle);
			downloadContainer = itemView.FindViewById<FrameLayout>(Resource.Id.downloadContainer);
			imageDownload = itemView.FindViewById<ImageView>(Resource.Id.imageDownload);
			progressWheel = itemView.FindViewById<ProgressWheel>(Resource.Id.progressWheel);

			// Position is read when the tap happens, not when the holder is built, so a recycled
			// holder reports the row it shows at that moment.
			itemView.Click += (sender,e) => {listener (Position); };
		}

	}
}
