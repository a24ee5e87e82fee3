/*
 * Two RecyclerView view holders look up a tile's child views once when they are built and expose
 * them so the adapter can fill them during binding. ProductsElementViewHolder expects the ids of
 * the single product layout, and ArrowElementViewHolder expects the ids of the arrow tile layout.
 * Each holder attaches a click handler to its whole item view that calls the adapter's listener
 * with the holder's position.
 */
using System;

using Android.Views;
using Android.Widget;

using Android.Support.V7.Widget;
using Android.Support.V4.View;
using Square.Picasso;

using SymeNia;
using Newtonsoft.Json;
using Android.Gestures;

namespace Wellenor.Droid
{
	/// <summary>
	/// Holder for a product tile inside a SingleProductView.
	/// </summary>
	public class ProductsElementViewHolder : RecyclerView.ViewHolder
	{
		public ImageView backgroundImage { get; private set; }

		public LinearLayout topContainer { get; private set; }

		public LinearLayout bottomContainer { get; private set; }

		public TextView textTitleProduct { get; private set; }

		public LinearLayout infoContainer { get; private set; }
		public ImageView infoImage { get; private set; }

		public ProductsElementViewHolder(View itemView, Action<int> listener)
			: base(itemView)
		{
			// FindViewById returns null for an id the view lacks, so a layout without these ids
			// leaves the properties null and binding fails later.
			backgroundImage = itemView.FindViewById<ImageView>(Resource.Id.imageViewSingleProductBackground);

			topContainer = itemView.FindViewById<LinearLayout>(Resource.Id.linearLayoutRibboncontainerSingleProduct);
			bottomContainer = itemView.FindViewById<LinearLayout>(Resource.Id.linearLayoutBackgroundSingleProduct);

			textTitleProduct = itemView.FindViewById<TextView>(Resource.Id.textViewTitleSingleProduct);

			// The grid binder sets this container to Invisible, because the info area is used only
			// on the detail page.
			infoContainer = itemView.FindViewById<LinearLayout>(Resource.Id.linearLayoutInfoSingleProduct);
			infoImage = itemView.FindViewById<ImageView>(Resource.Id.imageViewInfoSingleProduct);

			// The position is read when the tap happens, not when the holder is built.
			itemView.Click += (sender, e) => listener(base.Position);
		}
	}

	/// <summary>
	/// Holder for the last tile, which leads to the further products.
	/// </summary>
	public class ArrowElementViewHolder : RecyclerView.ViewHolder
	{
		public FrameLayout mainContainer { get; private set; }
		public ImageView backgroundImage { get; private set; }
		public TextView textTitle { get; private set; }

		public ArrowElementViewHolder(View itemView, Action<int> listener) : base (itemView)
		{
			mainContainer = itemView.FindViewById<FrameLayout>(Resource.Id.mainContainer);
			backgroundImage = itemView.FindViewById<ImageView>(Resource.Id.backgroundImage);

			textTitle = itemView.FindViewById<TextView>(Resource.Id.textTitle);

			// The adapter passes this position on, and for this tile it is the last one, which
			// ProductsFragment maps to the products not in the magazine.
			itemView.Click += (sender, e) => listener(base.Position);
		}
	}
}
