using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using SymeNia;
using Console = System.Console;

namespace Wellenor.Droid
{

	/// <summary>
	/// Lists the products missing from the magazine, then one last item that switches to the
	/// magazine products tab.
	/// </summary>
	public class ProductsNotInMagazineFragment : BaseFragment
	{
		RecyclerView _recyclerView;
		RecyclerView.LayoutManager _layoutManager;
		ProductsElementAdapter _adapter;
		int spacingInPixels;
		int verticalSpace;

		View mainView;

		private System.Collections.Generic.List<WellenorProduct> _dataSource;
		public override string GetFragmentName()
		{
			return "ProductsNotInMagazineFragment";
		}

		public ProductsNotInMagazineFragment(System.Collections.Generic.List<WellenorProduct> dataSource)
		{
			
			// The list is copied so that the placeholder added in OnCreate does not change the
			// caller's list.
			this._dataSource = new System.Collections.Generic.List<WellenorProduct>(dataSource);
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			// This empty product is the last item; OnItemClick treats the last position as the
			// switch to the magazine products tab.
			this._dataSource.Add(new WellenorProduct());
		}


		public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
										   Bundle savedInstanceState)
		{
			// The view is built only once and reused when the fragment returns, so the placeholder
			// and adapter are not added again.
			if (mainView == null)
			{
				mainView = inflater.Inflate(Resource.Layout.StoreMainFragment, container, false);

				_recyclerView = mainView.FindViewById<RecyclerView>(Resource.Id.store_products_recycler);
				var orientation = Resources.Configuration.Orientation;

				if (WellenorSingleton.isIdiomPhone)
				{
					_layoutManager = new PreCachingLinearlayoutManager(Activity);
				}	
				else if (orientation == Android.Content.Res.Orientation.Portrait)
				{
					_layoutManager = new GridLayoutManager(Activity , 3 , GridLayoutManager.Vertical , false);
				}
				else if (orientation == Android.Content.Res.Orientation.Landscape)
				{
					_layoutManager = new GridLayoutManager(Activity, 4, GridLayoutManager.Vertical, false);
				}

				if (WellenorSingleton.isIdiomPhone)
				{
					spacingInPixels = SymeNia.SKAndroidHelper.dipToPx(0);
				}
				else
				{
					spacingInPixels = SymeNia.SKAndroidHelper.dipToPx(1);
				}

				_recyclerView.AddItemDecoration(new SpacesItemDecoration(spacingInPixels));

				setVerticalSpace();

				_recyclerView.SetLayoutManager(_layoutManager);
				
				_adapter = new ProductsElementAdapter(_dataSource, Context, verticalSpace);

				_adapter.ItemClick += OnItemClick;
				_recyclerView.SetAdapter(_adapter);
				_recyclerView.OverScrollMode = OverScrollMode.Never;
			}

			((MainActivity)Activity).setCurrentBottomViewElement(EnumForBottomView.UseSwitchView);


			return mainView;
		}


		void OnItemClick(object sender, int position)
		{
			// Every position except the last opens a product; the last one moves the parent pager
			// to item 1.
			if (position < _dataSource.Count - 1)
			{
				((MainActivity)Activity).addSingleProductFragment(_dataSource[position]);
			}
			else{
				((MainActivity)Activity).goToProductsFragment();
			}
		
		}

		private void setVerticalSpace(){
			
			// Rows are ceil((n+1)/columns) for the n products of this list and its last item,
			// doubled, times the spacing; for example 7 products in landscape (4 columns):
			// (8-1)/4+1 = 2 rows, so 4 × spacing. Portrait has 3 columns. On phones the spacing
			// is 0, which makes the result 0.
			int columns = (_layoutManager as GridLayoutManager)?.SpanCount ?? 1;
			verticalSpace = (spacingInPixels * (((_dataSource.Count - 1) / columns + 1) * 2));
		}
	}
}
