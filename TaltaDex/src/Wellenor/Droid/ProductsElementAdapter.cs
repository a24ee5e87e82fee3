/*
 * Feeds a RecyclerView with product tiles and one final arrow tile that leads to more products.
 * The last position is treated as the arrow, whatever entry the list holds there. Each new cell's
 * height comes from the RecyclerView's current height minus verticalSpace, divided by a factor
 * that depends on device and orientation. Clicks come back from the view holders through OnClick
 * and are raised as ItemClick with the position.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

using Android.Support.V7.Widget;
using Square.Picasso;

using Android.Graphics;

using Android.Content.Res;
using TaltaDex;

namespace Wellenor.Droid
{
	public class ProductsElementAdapter : RecyclerView.Adapter
	{
		/// <summary>
		/// Captured on attach because OnCreateViewHolder sizes cells from its height.
		/// </summary>
		private RecyclerView recyclerView;

		private Context context;
		/// <summary>
		/// Total vertical pixels taken by item spacing, subtracted before the height is split among
		/// rows.
		/// </summary>
		private int verticalSpace;

		public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
		{
			base.OnAttachedToRecyclerView(recyclerView);
			this.recyclerView = recyclerView;
		}

		//  Items contained in the Adapter
		protected List<WellenorProduct> _dataSource;

		//  Event subscription
		public event EventHandler<int> ItemClick;

		public ProductsElementAdapter(List<WellenorProduct> dataSource, Context context, int verticalSpace)
		{
			_dataSource = dataSource;
			this.context = context;

			this.verticalSpace = verticalSpace;
		}

		//  Create a new cell view
		public override RecyclerView.ViewHolder
			OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			//  Instantiate individual ViewHolder for custom cell
			if (viewType == 0)
			{
				// Type 0 is the arrow tile, which GetItemViewType returns only for the last
				// position.
				View arrowElementView = LayoutInflater.From(parent.Context)
					.Inflate(Resource.Layout.arrowElementLayout, parent, false);

				//  Establish LayoutParameters for new cell
				arrowElementView.LayoutParameters =
					new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                                               ViewGroup.LayoutParams.MatchParent);

				ArrowElementViewHolder vh = new ArrowElementViewHolder(arrowElementView, OnClick);

				ViewGroup.LayoutParams arrowParams = arrowElementView.LayoutParameters;

				if (WellenorSingleton.isIdiomPhone)
				{
					// Phones fit about 2.6 rows. For example, a 1000px list with 12px of spacing
					// gives floor(988 / 2.6) = 380px.
					arrowParams.Height = (int)Math.Floor((recyclerView.Height - verticalSpace) / 2.6);
				}
				else
				{
					switch (WellenorDroidSingleton.Instance.orientation)
					{
						case Orientation.Portrait:
							{
								// Tablets divide as integers before the cast, so Floor changes
								// nothing: 988 / 7 = 141px in portrait and 988 / 5 = 197px in
								// landscape. Other orientation values leave the height at
								// MatchParent.
								arrowParams.Height = (int)Math.Floor((double)((recyclerView.Height - verticalSpace) / 7));
							}
							break;
						case Orientation.Landscape:
							{
								arrowParams.Height = (int)Math.Floor((double)((recyclerView.Height - verticalSpace) / 5));
							}
							break;
					}
				}

				arrowElementView.LayoutParameters = arrowParams;

				return vh;
			}

			View productElementView = new SingleProductView(context,true);

			productElementView.LayoutParameters =
					new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent,
											   ViewGroup.LayoutParams.MatchParent);

			ProductsElementViewHolder vhr = new ProductsElementViewHolder(productElementView, OnClick);
			
			ViewGroup.LayoutParams productParams = productElementView.LayoutParameters;

			if (WellenorSingleton.isIdiomPhone)
			{
				productParams.Height = (int)Math.Floor((recyclerView.Height - verticalSpace) / 2.6);
			}
			else
			{
				switch (WellenorDroidSingleton.Instance.orientation)
				{
					case Orientation.Portrait:
						{
						   productParams.Height = (int)Math.Floor((double)((recyclerView.Height - verticalSpace) / 7));
						}
						break;
					case Orientation.Landscape:
						{
                            productParams.Height = (int)Math.Floor((double)((recyclerView.Height - verticalSpace) / 5));
						}
						break;
				}
			}

			productElementView.LayoutParameters = productParams;

			return vhr;
		}

		//  Fill in the contents of the cell
		public override void OnBindViewHolder(RecyclerView.ViewHolder
									 holder, int position)
		{
			// Uses the same test as GetItemViewType, so the holder here is an
			// ArrowElementViewHolder. Both checks must change together or the as-casts yield null.
			if (position == _dataSource.Count - 1)
			{
				var arrowElementHolder = holder as ArrowElementViewHolder;

				WellenorDroidSingleton.Instance.GetPicasso(context)
					.Load(WellenorDroidSingleton.getImageForName("ic_arrow_left.png", false))
					.Into(arrowElementHolder.backgroundImage);

				arrowElementHolder.textTitle.Text = SKLocalization.Instance.localizedString("extra_products").ToUpper();
				WellenorDroidSingleton.FontNormal36.applyToTextView(arrowElementHolder.textTitle);
				arrowElementHolder.textTitle.SetTextColor(WellenorDroidSingleton.LightTextColor);

				arrowElementHolder.mainContainer.SetBackgroundColor(WellenorDroidSingleton.DarkGrayColor);
			} 
			else
			{
				var productViewHolder = holder as ProductsElementViewHolder;

				// Only positions before the last reach this branch, so the trailing placeholder
				// entry is never read as a product.
				var product = _dataSource[position];

				WellenorDroidSingleton.Instance.GetPicasso(context)
					.Load(WellenorDroidSingleton.getImageForName(product.Img, true))
					.Fit()
					.CenterCrop()
					.Into(productViewHolder.backgroundImage);

				productViewHolder.textTitleProduct.Text = product.Title;

				// Invisible rather than gone, so the info area still takes up its layout space.
				productViewHolder.infoContainer.Visibility = Android.Views.ViewStates.Invisible;
			}
		}

		public override int ItemCount
		{
			get { return _dataSource.Count; }
		}

		/// <summary>
		/// Given to every view holder as its click callback; it does nothing when no handler is
		/// subscribed.
		/// </summary>
		private void OnClick(int position)
		{
			if (ItemClick != null)
				ItemClick(this, position);
		}

		public override int GetItemViewType(int position)
		{
			if (position == _dataSource.Count - 1)
			{
				return 0;
			}

			return 1;
		}
	}
}
