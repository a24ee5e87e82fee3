/*
 * Shows the magazine's products in the drawer: in two columns when the device is not a phone, in
 * one on a phone. A bottom entry leads to the products outside the magazine. The view is built
 * once and cached in mainView. The two-column grid fills row by row, so MenuRightElementAdapter
 * and OnItemClick each turn a grid position into a product index, putting the first half of the
 * list down the left column and the rest down the right. The two mappings must stay identical, or
 * a tap opens a different product than the row shows. Tapping a row closes the drawer and hands
 * the product to MainActivity.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using TaltaDex;
using SQLite;
using Android.Webkit;
using Android.Support.V7.Widget;
using Object = Java.Lang.Object;

namespace Wellenor.Droid
{
	public class MenuFragmentRight : BaseFragment
	{
		RecyclerView.LayoutManager _layoutManager;
		MenuRightElementAdapter _adapter;
		LinearLayout _menuFragmentRightTextTitleContainer;
		TextView _menuFragmentRightTextTitle;
		RecyclerView _menuFragmentRightRecyclerView;
		LinearLayout _menuFragmentRightBottomTextContainer;
		TextView _menuFragmentRightBottomText;
		ImageView _menuFragmentRightBottomImageView;

		View mainView;

		public MenuFragmentRight() : base() { }

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		// Inflate the layout containing a title and a RecyclerView
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			if (mainView == null)
			{
				mainView = inflater.Inflate(Resource.Layout.menu_fragment_right, container, false);
				// The title views belong only to the non-phone layout and the bottom image only to
				// the phone layout. Each is used later only under the same check, and stays null
				// otherwise.
				if (!WellenorSingleton.isIdiomPhone)
				{
					_menuFragmentRightTextTitleContainer = mainView.FindViewById<LinearLayout>(Resource.Id.menuFragmentRightTextTitleContainer);
					_menuFragmentRightTextTitle = mainView.FindViewById<TextView>(Resource.Id.menuFragmentRightTextTitle);
				}
				else
				{
					_menuFragmentRightBottomImageView = mainView.FindViewById<ImageView>(Resource.Id.menuFragmentRightBottomImageView);
				}
				
				_menuFragmentRightRecyclerView = mainView.FindViewById<RecyclerView>(Resource.Id.menuFragmentRightRecyclerView);
				_menuFragmentRightBottomTextContainer = mainView.FindViewById<LinearLayout>(Resource.Id.menuFragmentRightBottomTextContainer);
				_menuFragmentRightBottomText = mainView.FindViewById<TextView>(Resource.Id.menuFragmentRightBottomText);

				if (!WellenorSingleton.isIdiomPhone)
				{
					// Two columns filled left to right, row by row. This is why positions are
					// remapped to show the list column by column.
					_layoutManager = new GridLayoutManager(this.Activity, 2, GridLayoutManager.Vertical, false);
				}
				else
				{
					_layoutManager = new LinearLayoutManager(this.Activity);
				}

				_menuFragmentRightRecyclerView.OverScrollMode = OverScrollMode.Never;
				_menuFragmentRightRecyclerView.SetLayoutManager(_layoutManager);

				// The adapter indexes this same list, which OnItemClick also indexes after
				// remapping.
				_adapter = new MenuRightElementAdapter(singleton.dataSource.MagazineProducts);
				_adapter.ItemClick += OnItemClick;
				_menuFragmentRightRecyclerView.SetAdapter(_adapter);

				if (!WellenorSingleton.isIdiomPhone)
				{
					_menuFragmentRightTextTitleContainer.Click += _menuFragmentRightTextTitleContainer_Click;
					_menuFragmentRightTextTitle.Text = localize("product_list");
					_menuFragmentRightTextTitle.SetTextColor(WellenorDroidSingleton.RedColor);
				}






				// The bottom entry is wired on both layouts; only its text and styling differ
				// below.
				_menuFragmentRightBottomTextContainer.Click += _menuFragmentRightBottomTextContainer_Click;

				if (!WellenorSingleton.isIdiomPhone)
				{
                    _menuFragmentRightBottomText.Text = localize("extra_products");
                    WellenorDroidSingleton.FontAlternative36.applyToTextView(_menuFragmentRightTextTitle);
					WellenorDroidSingleton.FontNormal36.applyToTextView(_menuFragmentRightBottomText);
				}
				else
				{
					_menuFragmentRightBottomTextContainer.SetBackgroundColor(WellenorDroidSingleton.LightGrayColor);
					_menuFragmentRightBottomText.Text = localize("extra_products_spaced").ToUpper();
					WellenorDroidSingleton.FontNormal24.applyToTextView(_menuFragmentRightBottomText);

					_menuFragmentRightBottomImageView.SetScaleType(ImageView.ScaleType.FitCenter);
					// Picasso loads a bundled drawable into the bottom image, with no fade-in
					// animation.
					singleton.GetPicasso(mainView.Context).Load(Resource.Drawable.chapter_icon_all).NoFade().Into(_menuFragmentRightBottomImageView);

					_menuFragmentRightRecyclerView.VerticalFadingEdgeEnabled = true;
					_menuFragmentRightRecyclerView.SetFadingEdgeLength(400);
					_menuFragmentRightRecyclerView.ScrollbarFadingEnabled = false;
					_menuFragmentRightRecyclerView.ScrollBarFadeDuration = 0;
				}
			}
			return mainView;
		}

		public override string GetFragmentName()
		{
			return "MenuFragmentRight";
		}

		/// <summary>
		/// The position is the grid position from the adapter, not the product index. On two
		/// columns it goes through the same mapping as OnBindViewHolder before the product is
		/// looked up.
		/// </summary>
		void OnItemClick(object sender, int position)
		{
			((MainActivity)this.Activity).drawerLayout.CloseDrawer(((MainActivity)this.Activity).ndContainer);
			int index = 0;
			if (!WellenorSingleton.isIdiomPhone)
			{
				if (position == 0)
				{
					index = position;
				}
				else
				{
					// Even positions hold the first half of the products and odd positions the
					// second half; with 20 products position 3 opens product 11 and position 4
					// opens product 2.
					if ((position % 2) == 0)
					{
						index = position / 2;
					}
					else
					{
						// With an odd count the left column gets the extra product. With 21
						// products the offset is (21 + 1) / 2 = 11, so position 1 opens product 11
						// and position 3 opens product 12. The even positions 0 to 20 open
						// products 0 to 10.
						index = (singleton.dataSource.MagazineProducts.Count + 1) / 2 + (position / 2);
					}

				}
			}
			else
			{
				index = position;
			}
			((MainActivity)this.Activity).addSingleProductFragment(singleton.dataSource.MagazineProducts[index]);
		}

		private void _menuFragmentRightTextTitleContainer_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Closes the drawer, then switches to the list of products that are not in the magazine.
		/// </summary>
		private void _menuFragmentRightBottomTextContainer_Click(object sender, EventArgs e)
		{
			((MainActivity)this.Activity).drawerLayout.CloseDrawer(((MainActivity)this.Activity).ndContainer);
			((MainActivity)Activity).goToProductsNotInMagazineFragmentFromNavDrawer();
		}
	}

	public class MenuRightElementViewHolder : RecyclerView.ViewHolder
	{
		public TextView textTitle { get; private set; }
		public MenuRightElementViewHolder(View itemView, Action<int> listener) : base(itemView)
		{
			textTitle = itemView.FindViewById<TextView>(Resource.Id.singleTextElementText);
			// Position is read at click time, so the listener receives the row's current adapter
			// position.
			itemView.Click += (sender, e) => listener(Position);
		}
	}



	public class MenuRightElementAdapter : RecyclerView.Adapter
	{
		/// <summary>
		/// Captured on attach, before any row is created, so row heights can be taken from the
		/// list's height.
		/// </summary>
		RecyclerView recyclerView;
		public override void
			OnAttachedToRecyclerView(RecyclerView recyclerView)
		{
			base.OnAttachedToRecyclerView(recyclerView);
			this.recyclerView = recyclerView;
		}
		protected List<WellenorProduct> _dataSource;

		// Event handler for item clicks:
		public event EventHandler<int> ItemClick;

		// Create a new product list adapter:
		public MenuRightElementAdapter(List<WellenorProduct> dataSource)
		{
			_dataSource = dataSource;
		}

		// Create a new product row view (invoked by the layout manager):        
		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.single_text_element, parent, false);
			MenuRightElementViewHolder vh = new MenuRightElementViewHolder(view, OnClick);


			ViewGroup.LayoutParams lp = view.LayoutParameters;
			if (!WellenorSingleton.isIdiomPhone)
			{
				// Each row gets a tenth of the list height on two columns; 1000 pixels gives
				// 100-pixel rows. On a phone each row gets a seventh.
				lp.Height = recyclerView.Height / 10;
			}
			else
            {
				lp.Height = recyclerView.Height / 7;
			}
			view.LayoutParameters = lp;

			if (!WellenorSingleton.isIdiomPhone)
			{
				WellenorDroidSingleton.FontNormal30.applyToTextView(vh.textTitle);
			}
			else
			{
				WellenorDroidSingleton.FontNormal38.applyToTextView(vh.textTitle);
			}

			return vh;
		}

		// Fill in the contents of the product row (invoked by the layout manager):
		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{

			
			// Left column shows the first half of the products (the larger one for an odd count),
			// right column the rest; with 20 products the right column shows 10, 11, 12, ...,
			// and position 5 is row 2 of the right column and shows product 12.
			int index = 0;
			if (!WellenorSingleton.isIdiomPhone)
			{
				if (position == 0)
				{
					index = position;
				}
				else
				{
					if ((position % 2) == 0)
					{
						index = position / 2;
					}
					else
					{
						// With 5 products the offset is (5 + 1) / 2 = 3, so positions 1 and 3 show
						// products 3 and 4. Positions 0, 2 and 4 show products 0, 1 and 2.
						index = (_dataSource.Count + 1) / 2 + (position / 2);
					}
				}
			}
			else
			{
				index = position;
			}


			MenuRightElementViewHolder vh = holder as MenuRightElementViewHolder;
			WellenorProduct product = _dataSource[index];

			// Display the product title in the text view:
			vh.textTitle.Text = SKLocalization.Instance.localizedString(product.Title, null, null);
		}

		public override int ItemCount
		{
			// Every product takes one cell or row, so the count is the list size on both layouts.
			get { return _dataSource.Count; }
		}

		void OnClick(int position)
		{
			if (ItemClick != null)
				ItemClick(this, position);
		}
	}
}
