/*
 * Shows the magazine's chapters as a list inside the drawer. Tapping a row closes the drawer and
 * opens that chapter through MainActivity. The view is inflated once and kept in mainView, so
 * later OnCreateView calls return the same view with its adapter and handlers already attached.
 * MenuLeftElementAdapter binds each row to the chapter at the same index and raises ItemClick with
 * the row's position. The fragment passes that position on unchanged as the chapter index. The
 * header and spacer views are looked up and styled only when the device is not a phone.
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

namespace Wellenor.Droid
{
	public class MenuFragmentLeft : BaseFragment
	{
		RecyclerView.LayoutManager _layoutManager;
		MenuLeftElementAdapter _adapter;
		LinearLayout _menuFragmentLeftTextTitleContainer;
		TextView _menuFragmentLeftTextTitle;
		RecyclerView _menuFragmentLeftRecyclerView;
		LinearLayout _menuFragmentLeftBottomSpacer;

		/// <summary>
		/// Checked for null so the layout, adapter and click handlers are set up only once, even
		/// when the fragment's view is requested again.
		/// </summary>
		View mainView;
		public MenuFragmentLeft() : base() { }

		public override string GetFragmentName()
		{
			return "MenuFragmentLeft";
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			if (mainView == null)
			{
				mainView = inflater.Inflate(Resource.Layout.menu_fragment_left, container, false);
				// These three views are only found here and only used under the same check below.
				// On a phone they stay null, so the two checks must agree.
				if (!WellenorSingleton.isIdiomPhone)
				{
					_menuFragmentLeftTextTitleContainer = mainView.FindViewById<LinearLayout>(Resource.Id.menuFragmentLeftTextTitleContainer);
					_menuFragmentLeftTextTitle = mainView.FindViewById<TextView>(Resource.Id.menuFragmentLeftTextTitle);
					_menuFragmentLeftBottomSpacer = mainView.FindViewById<LinearLayout>(Resource.Id.menuFragmentLeftBottomSpacer);
				}

				_menuFragmentLeftRecyclerView = mainView.FindViewById<RecyclerView>(Resource.Id.menuFragmentLeftRecyclerView);

				_layoutManager = new LinearLayoutManager(this.Activity);
				_menuFragmentLeftRecyclerView.OverScrollMode = OverScrollMode.Never;
				_menuFragmentLeftRecyclerView.SetLayoutManager(_layoutManager);


				// The adapter indexes this chapter list directly, so row positions equal indexes
				// into Magazine.Chapters.
				_adapter = new MenuLeftElementAdapter(singleton.dataSource.Magazine.Chapters);
				_adapter.ItemClick += OnItemClick;
				_menuFragmentLeftRecyclerView.SetAdapter(_adapter);

				if (!WellenorSingleton.isIdiomPhone)
				{
					_menuFragmentLeftTextTitleContainer.Click += _menuFragmentLeftTextTitleContainer_Click;
					_menuFragmentLeftBottomSpacer.Click += _menuFragmentLeftBottomSpacer_Click;

					_menuFragmentLeftTextTitle.Text = localize("chapter_list");
					_menuFragmentLeftTextTitle.SetTextColor(WellenorDroidSingleton.RedColor);
					WellenorDroidSingleton.FontAlternative36.applyToTextView(_menuFragmentLeftTextTitle);
				}
				else
				{
					_menuFragmentLeftRecyclerView.VerticalFadingEdgeEnabled = true;
					// On a phone the list fades 400 pixels at its top and bottom edges, and its
					// scrollbar stays visible instead of fading out.
					_menuFragmentLeftRecyclerView.SetFadingEdgeLength(400);
					_menuFragmentLeftRecyclerView.ScrollbarFadingEnabled = false;
					_menuFragmentLeftRecyclerView.ScrollBarFadeDuration = 0;
				}
			}
			return mainView;
		}


		/// <summary>
		/// The position arrives straight from the adapter, whose rows follow chapter order, so it
		/// is used as the chapter index. The drawer is closed before navigating.
		/// </summary>
		void OnItemClick(object sender, int position)
		{
			((MainActivity)this.Activity).drawerLayout.CloseDrawer(((MainActivity)this.Activity).ndContainer);
			((MainActivity)this.Activity).goToMagazineChapter(position);
		}

		private void _menuFragmentLeftTextTitleContainer_Click(object sender, EventArgs e)
		{
		}

		private void _menuFragmentLeftBottomSpacer_Click(object sender, EventArgs e)
		{
		}
	}

	public class MenuLeftElementViewHolder : RecyclerView.ViewHolder
	{
		public TextView textTitle { get; private set; }
		public MenuLeftElementViewHolder(View itemView, Action<int> listener) : base(itemView)
		{
			textTitle = itemView.FindViewById<TextView>(Resource.Id.singleTextElementText);
			// Position is read when the click happens, so the listener gets the row's current
			// adapter position rather than the one it had when the holder was created.
			itemView.Click += (sender, e) => listener(Position);
		}
	}



	public class MenuLeftElementAdapter : RecyclerView.Adapter
	{
		/// <summary>
		/// Set in OnAttachedToRecyclerView, which SetAdapter triggers before any row is created, so
		/// OnCreateViewHolder can size rows from the list's height.
		/// </summary>
		RecyclerView recyclerView;
		public override void
			OnAttachedToRecyclerView(RecyclerView recyclerView)
		{
			base.OnAttachedToRecyclerView(recyclerView);
			this.recyclerView = recyclerView;
		}

		protected List<MagazineChapter> _dataSource;

		// Event handler for item clicks:
		public event EventHandler<int> ItemClick;

		// Create a new chapter list adapter:
		public MenuLeftElementAdapter(List<MagazineChapter> dataSource)
		{
			_dataSource = dataSource;
		}

		// Create a new chapter row view (invoked by the layout manager):        
		public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
		{
			View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.single_text_element, parent, false);
			MenuLeftElementViewHolder vh = new MenuLeftElementViewHolder(view, OnClick);

			ViewGroup.LayoutParams lp = view.LayoutParameters;
			if (!WellenorSingleton.isIdiomPhone)
			{
				// Rows split the list height evenly, with integer division dropping the remainder.
				// A list 800 pixels tall gives 50-pixel rows here and 800 / 7 = 114 on a phone.
				lp.Height = recyclerView.Height / 16;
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

		// Fill in the contents of the chapter row (invoked by the layout manager):
		public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
		{
			MenuLeftElementViewHolder vh = holder as MenuLeftElementViewHolder;
			MagazineChapter chapter = _dataSource[position];

			// Display the chapter title in the text view:          
			vh.textTitle.Text = chapter.OneRowLocalizedTitle;
		}

		public override int ItemCount
		{
			get { return _dataSource.Count; }
		}

		void OnClick(int position)
		{
			// ItemClick is raised only when a handler is attached; with none, the tap has no
			// effect.
			if (ItemClick != null)
				ItemClick(this, position);
		}
	}
}
