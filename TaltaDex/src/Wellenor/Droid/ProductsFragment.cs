/*
 * Lists the magazine's products as tiles, followed by one extra tile that opens the products
 * outside the magazine. OnCreate copies the products and appends an empty item to stand for that
 * tile. OnCreateView picks a list on phones, or a 3- or 4-column grid on tablets by orientation.
 * It adds equal spacing around every tile and passes the total vertical spacing to the adapter for
 * sizing rows.
 */
using System.Collections.Generic;
using Android.OS;
using Android.Views;

using Android.Support.V7.Widget;
using SymeNia;

namespace Wellenor.Droid
{
	public class ProductsFragment : BaseFragment
	{
		private RecyclerView _recyclerView;
		private RecyclerView.LayoutManager _layoutManager;
		private ProductsElementAdapter _adapter;
		private List<WellenorProduct> _dataSource;

		private int spacingInPixels;
		private int verticalSpace;

		private View mainView;

		public override string GetFragmentName()
		{
			return "ProductsFragment";
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// The list constructor copies the entries, so appending the arrow item leaves
			// singleton.dataSource.MagazineProducts unchanged.
			_dataSource = new List<WellenorProduct>(singleton.dataSource.MagazineProducts);

			// Extra item used for the last cell that leads to the other products
			var arrowItem = new WellenorProduct();
			_dataSource.Add(arrowItem);
		}

		public override View OnCreateView(LayoutInflater inflater,
                                          ViewGroup container, Bundle savedInstanceState)
		{
			// Built once; later calls return the same view with its adapter.
			if (mainView == null)
			{
				mainView = inflater.Inflate(Resource.Layout.productsFragment, container, false);

				_recyclerView = mainView.FindViewById<RecyclerView>(Resource.Id.recyclerView);

				var orientation = Resources.Configuration.Orientation;

				if (WellenorSingleton.isIdiomPhone)
				{
					_layoutManager = new PreCachingLinearlayoutManager(Activity);
				}
				else
				{
					switch (orientation)
					{
						case Android.Content.Res.Orientation.Portrait:
							_layoutManager = new GridLayoutManager(Activity, 3, LinearLayoutManager.Vertical, false);
							break;
						case Android.Content.Res.Orientation.Landscape:
							_layoutManager = new GridLayoutManager(Activity, 4, LinearLayoutManager.Vertical, false);
							break;
					}
				}

				if (WellenorSingleton.isIdiomPhone)
				{
					spacingInPixels = SKAndroidHelper.dipToPx(0f);
				}
				else
				{
					spacingInPixels = SKAndroidHelper.dipToPx(1f);
				}

				_recyclerView.AddItemDecoration(new SpacesItemDecoration(spacingInPixels));

				// Must run after the layout manager and spacingInPixels are set, because it reads
				// both.
				setVerticalSpace();

				_recyclerView.SetLayoutManager(_layoutManager);

				_adapter = new ProductsElementAdapter(_dataSource, Context, verticalSpace);
				_adapter.ItemClick += OnItemClick;

				_recyclerView.SetAdapter(_adapter);

				_recyclerView.OverScrollMode = OverScrollMode.Never;
			}

			((MainActivity)this.Activity).setCurrentBottomViewElement(EnumForBottomView.UseSwitchView);

			return mainView;
		}

		void OnItemClick(object sender, int position)
		{
			// Positions before the last follow the order of MagazineProducts, so the index maps
			// straight into it. The last position is the arrow tile.
			if (position < _dataSource.Count - 1)
			{
				((MainActivity)this.Activity).addSingleProductFragment(singleton.dataSource.MagazineProducts[position]);
			}
			else
			{
				((MainActivity)this.Activity).goToProductsNotInMagazineFragment();
			}
		}

		private void setVerticalSpace()
		{
			// Adds 1 for the extra tile; rows follow the grid's columns (3 in portrait, 4 in landscape).
			// For example, 10 products in landscape gives 11 items and 3 rows. With 2px spacing
			// that is 2 × 3 × 2 = 12px.
			int itemCount = singleton.dataSource.MagazineProducts.Count + 1;
			// Any layout manager that is not a GridLayoutManager counts as one column.
			int columns = (_layoutManager as GridLayoutManager)?.SpanCount ?? 1;
			int rows = (itemCount - 1) / columns + 1;

			verticalSpace = spacingInPixels * (rows * 2);
		}
	}
}
