/*
 * Runs the app's single screen: a drawer layout whose main area holds swappable fragments, a
 * bottom bar, a ribbon layer and a page preview, and whose side drawer holds two menu tabs.
 * OnCreate finds the views, builds the widgets through the init chain started by initDrawerLayout,
 * pushes the index fragment, and on a later creation replays the screens and drawer state kept in
 * the singleton. The index, magazine and single-product screens are back-stack entries named by
 * singleton tags, and every back-stack change copies those names into singleton.listOfFragments.
 * Touches on the navigator map an x position to a magazine page, showing a preview while dragging
 * and jumping on release. Magazine page changes update the navigator text and the product ribbons.
 */
using System;

using Android.App;
using Android.Widget;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Graphics.Drawables;
using Android.Content.Res;
using SymeNia;
using Android.Graphics;
using Android.Views;
using TaltaDex;
using System.Diagnostics;
using Android.Support.V7.App;
using Android.Support.V4.App;
using Newtonsoft.Json;
using System.Collections.Generic;
using FragmentManager = Android.Support.V4.App.FragmentManager;
using FragmentTransaction = Android.Support.V4.App.FragmentTransaction;

namespace Wellenor.Droid
{
    /// <summary>
    /// As touch listener it receives drags on the navigator background. As back-stack listener it
    /// keeps the singleton's list of screen tags in step with the fragment manager.
    /// </summary>
    [Activity (Label = "Wellenor", MainLauncher = true, Theme = "@style/Theme.AppCompat.Light.NoActionBar", Icon = "@mipmap/ic_launcher")]
    public class MainActivity : BaseActivity, View.IOnTouchListener, FragmentManager.IOnBackStackChangedListener
    {

		#region properties
		/// <summary>
		/// Backing field for currentBottomViewElement. It starts at the enum's zero value, so
		/// assigning that value before any other never reaches setBottomView.
		/// </summary>
		private EnumForBottomView _currentBottomViewElement;
		/// <summary>
		/// Assigned in OnCreate, right after SetContentView. The other layout views are found in
		/// getReferences, and the custom widgets are created by the init methods.
		/// </summary>
		public DrawerLayout drawerLayout { get; protected set; }
		public FrameLayout mainContainer { get; protected set; }
		public RelativeLayout ndContainer { get; protected set; }
		public LinearLayout mainLayer { get; protected set; }
		public LinearLayout ribbonLayer { get; protected set; }
		public LinearLayout previewLayer { get; protected set; }
		public FrameLayout fragmentContainer { get; protected set; }
		public LinearLayout mainBottomContainer { get; protected set; }
		/// <summary>
		/// indexFragment is created once per activity. magazineFragment is rebuilt by
		/// initMagazineFragment. singleProductFragment is created lazily by
		/// addSingleProductFragment.
		/// </summary>
		public IndexFragment indexFragment { get; protected set; }
		public MagazineFragment magazineFragment { get; protected set; }
		public SingleProductFragment singleProductFragment { get; protected set; }
		public LinearLayout logoContainer { get; protected set; }
		public LinearLayout navigatorContainer { get; protected set; }
		public LinearLayout menuButtonContainer { get; protected set; }
		public ImageView logoImage { get; protected set; }
		public SwitchView switchViewLeft { get; protected set; }
		public SwitchView switchViewRight { get; protected set; }
		public SwitchView switchView { get; protected set; }
		public NavigatorView navigatorView { get; protected set; }
		public NavigatorTextView navigatorTextView { get; protected set; }
		public LinearLayout menuButton { get; protected set; }
		public ImageView menuButtonImage { get; protected set; }
		public TextView menuButtonText { get; protected set; }
		public RibbonView ribbonView { get; protected set;}
		public FrameLayout previewFrameLayout { get; protected set; }
		public PreviewView previewView { get; protected set; }
		public LinearLayout ndTabLayoutContainer { get; protected set; }
		public FrameLayout ndFragmentContainer { get; protected set; }
		public LinearLayout ndCloseButtonContainer { get; protected set; }
		public LinearLayout ndTab1 { get; protected set; }
		public LinearLayout ndTab2 { get; protected set; }
		public TextView ndTextTab1 { get; protected set; }
		public TextView ndTextTab2 { get; protected set; }
		public MenuFragmentLeft menuFragmentLeft { get; protected set; }
		public MenuFragmentRight menuFragmentRight { get; protected set; }
		/// <summary>
		/// The drawer menu fragment now shown. The tab handlers compare against it, and
		/// OnSaveInstanceState turns it into 1 for the left fragment or 2 otherwise.
		/// </summary>
		public BaseFragment ndActiveFragment { get; protected set; }
		public ImageView ndCloseButtonImage { get; protected set; }
		/// <summary>
		/// Records which switch view sits in navigatorContainer, so returnToHome and the drawer
		/// shortcut animate the one the user can see.
		/// </summary>
		public EnumForSwitchView switchViewVisible = EnumForSwitchView.Left;
		/// <summary>
		/// Changing the value rebuilds the bottom bar through setBottomView. Assigning the value it
		/// already holds does nothing.
		/// </summary>
		public EnumForBottomView currentBottomViewElement
		{
			get
			{
				return _currentBottomViewElement;
			}
			set
			{
				if (_currentBottomViewElement != value)
				{
					_currentBottomViewElement = value;
					setBottomView(_currentBottomViewElement);
				}
			}
		}
		#endregion

		#region -- init methods --
		/// <summary>
		/// A transparent scrim leaves the main area undimmed behind the drawer. On phones the
		/// drawer is locked closed, so a swipe cannot open it, but OpenDrawer from the menu button
		/// still works. The main container is built before the drawer container.
		/// </summary>
		public void initDrawerLayout()
		{
			drawerLayout.SetScrimColor(Android.Graphics.Color.Transparent);
			if (WellenorSingleton.isIdiomPhone)
			{
				drawerLayout.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);
			}

			initMainContainer();
			initNdContainer();
		}

		public void initMainContainer()
		{
			initMainLayer();
			initRibbonLayer();
			initPreviewLayer();
		}

		/// <summary>
		/// Phones get a drawer as wide as the screen, and other devices get 400dp converted to
		/// pixels. The layout params are written back so the new width is applied.
		/// </summary>
		public void initNdContainer()
		{
			int width = 0;
			if (WellenorSingleton.isIdiomPhone)
			{
                width = Resources.DisplayMetrics.WidthPixels;
            }
			else
			{
				// Both orientation branches give the same 400dp.
				if (singleton.orientation == Android.Content.Res.Orientation.Landscape)
				{
                    width = SymeNia.SKAndroidHelper.dipToPx(400f);
				}
				else
				{
                    width = SymeNia.SKAndroidHelper.dipToPx(400f);
                }
            }

			ViewGroup.LayoutParams layoutParams = ndContainer.LayoutParameters;
			layoutParams.Width = width;
			ndContainer.LayoutParameters = layoutParams;

			initNdTabLayoutContainer();
			initNdFragmentContainer();
			initNdCloseButtonContainer();
		}

		public void initMainLayer()
		{
			initFragmentContainer();
			initMainBottomContainer();
		}

		/// <summary>
		/// The ribbon view fills ribbonLayer. setBottomView and MagazineFragment_PageChanged
		/// control its visibility, and setRibbonLayer fills it.
		/// </summary>
		public void initRibbonLayer()
		{
			ribbonView = new RibbonView(this);
			ribbonView.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
			ribbonLayer.AddView(ribbonView);

		}

		public void initPreviewLayer()
		{
			initPreviewView();
		}

		/// <summary>
		/// This only creates the fragment objects. Nothing is committed here;
		/// setupFragmentContainer and the add methods do the transactions.
		/// </summary>
		public void initFragmentContainer()
		{
			initIndexFragment();
			initMagazineFragment();
		}

		public void initMainBottomContainer()
		{
			initLogoContainer();
			initNavigatorContainer();
			initMenuButtonContainer();
		}

		public void initIndexFragment()
		{
			indexFragment = new IndexFragment();
		}

		/// <summary>
		/// An earlier magazine fragment is cleaned, disposed and dropped before its replacement is
		/// made. Each new instance gets PageChanged wired to MagazineFragment_PageChanged, which
		/// drives the navigator and ribbons.
		/// </summary>
		public void initMagazineFragment()
		{
			if (magazineFragment != null) {
				magazineFragment.Clean ();
				magazineFragment.Dispose ();
				magazineFragment = null;
			}
			magazineFragment = new MagazineFragment();
			magazineFragment.PageChanged += MagazineFragment_PageChanged;
		}

		/// <summary>
		/// The logo is loaded without a fade, and tapping its container runs returnToHome.
		/// </summary>
		public void initLogoContainer()
		{
			singleton.GetPicasso(this).Load(Resource.Mipmap.indexLogo).NoFade().Into(logoImage);
			logoContainer.Click += LogoContainer_Click;
		}

        public void initNavigatorContainer()
		{
			initSwitchViewLeft();
            initSwitchViewRight();
			initNavigatorView();
		}

		/// <summary>
		/// The label uses a 17 size font on phones and 20 on other devices. Tapping the button
		/// opens the drawer even on phones, where the drawer is locked against swipes.
		/// </summary>
		public void initMenuButtonContainer()
		{
			singleton.GetPicasso(this).Load(Resource.Mipmap.indexMenu).NoFade().Into(menuButtonImage);
			if (WellenorSingleton.isIdiomPhone)
			{
				WellenorDroidSingleton.FontMedium17.applyToTextView(menuButtonText);
			}
			else
			{
				WellenorDroidSingleton.FontMedium20.applyToTextView(menuButtonText);
			}
			menuButtonText.SetTextColor(WellenorDroidSingleton.TextColor);

            menuButtonText.Text = localize("menu");

			menuButton.Click += (object sender, EventArgs e) => {
				drawerLayout.OpenDrawer(ndContainer);
			};
		}

		/// <summary>
		/// Each switch view has three tap targets. The text taps act only when they would change
		/// the index page, while the image container always toggles between pages 0 and 1. The
		/// right-hand view is wired the same way.
		/// </summary>
		public void initSwitchViewLeft()
		{
			switchViewLeft = new SwitchView(this, EnumForSwitchView.Left);
			switchViewLeft.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
			switchViewLeft.switchTextRight.Click += SwitchViewLeft_TextRight_Click;
			switchViewLeft.switchImageContainer.Click += SwitchViewLeft_ImageContainer_Click;
			switchViewLeft.switchTextLeft.Click += SwitchViewLeft_TextLeft_Click;
		}
		public void initSwitchViewRight()
		{
			switchViewRight = new SwitchView(this, EnumForSwitchView.Right);
			switchViewRight.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
			switchViewRight.switchTextRight.Click += SwitchViewRight_TextRight_Click;
			switchViewRight.switchImageContainer.Click += SwitchViewRight_ImageContainer_Click;
			switchViewRight.switchTextLeft.Click += SwitchViewRight_TextLeft_Click;
		}

		/// <summary>
		/// Both navigator widgets are built on every device. setBottomView shows navigatorView on
		/// tablets and navigatorTextView on phones. Only navigatorView's background feeds OnTouch.
		/// </summary>
		public void initNavigatorView()
		{
			navigatorView = new NavigatorView(this);
			navigatorView.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
			navigatorView.indexBackground.SetOnTouchListener(this);
			navigatorTextView = new NavigatorTextView(this);
			navigatorTextView.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);

		}


		/// <summary>
		/// Starts with tab 1 styled as selected, matching setNavigationDrawerTab1 and the left
		/// fragment that initNdFragmentContainer shows.
		/// </summary>
		public void initNdTabLayoutContainer()
		{
			ndTabLayoutContainer.SetBackgroundColor(WellenorDroidSingleton.BackgroundColor);
			ndTextTab1.Text = skLocalization.localizedString("chapters");
			ndTextTab2.Text = skLocalization.localizedString("products");
			WellenorDroidSingleton.FontMedium32.applyToTextView(ndTextTab1);
			WellenorDroidSingleton.FontNormal32.applyToTextView(ndTextTab2);

			ndTab1.Click += NdTab1_Click;
			ndTab2.Click += NdTab2_Click;

			ndTab1.SetBackgroundColor(WellenorDroidSingleton.BackgroundColor);
			ndTab2.SetBackgroundColor(WellenorDroidSingleton.GrayColor);
			ndTextTab1.SetTextColor(WellenorDroidSingleton.RedColor);
			ndTextTab2.SetTextColor(WellenorDroidSingleton.BackgroundColor);
		}

		/// <summary>
		/// Both menu fragments are added to the same container in separate transactions, with the
		/// right one hidden. Switching tabs therefore only toggles Hide and Show. Neither
		/// transaction is added to the back stack, so OnBackStackChanged never lists them.
		/// </summary>
		public void initNdFragmentContainer()
		{
			ndFragmentContainer.SetBackgroundColor(WellenorDroidSingleton.BackgroundColor);
			menuFragmentLeft    = new MenuFragmentLeft();
			menuFragmentRight   = new MenuFragmentRight();
				
			FragmentTransaction ndFragmentTransactionLeft = SupportFragmentManager.BeginTransaction();
			ndFragmentTransactionLeft.Add(Resource.Id.ndFragmentContainer, menuFragmentLeft, singleton.menuFragmentLeftTag);
			ndFragmentTransactionLeft.Commit();
				
			FragmentTransaction ndFragmentTransactionRight = SupportFragmentManager.BeginTransaction();
			ndFragmentTransactionRight.Add(Resource.Id.ndFragmentContainer, menuFragmentRight, singleton.menuFragmentRightTag);
			ndFragmentTransactionRight.Hide(menuFragmentRight);
			ndFragmentTransactionRight.Commit();

			ndActiveFragment = menuFragmentLeft;
		}

		/// <summary>
		/// The red close strip closes the drawer; its icon is loaded without a fade.
		/// </summary>
		public void initNdCloseButtonContainer()
		{
			ndCloseButtonContainer.SetBackgroundColor(WellenorDroidSingleton.RedColor);
			singleton.GetPicasso(this).Load(Resource.Mipmap.ndMenuClose).NoFade().Into(ndCloseButtonImage);

            ndCloseButtonContainer.Click += (sender, e) => {
				drawerLayout.CloseDrawer(ndContainer);
			};
		}
		#endregion


		#region -- overriders --

		protected override void OnCreate(Bundle savedInstanceState)
		{
			// The fragments are replayed from the singleton below, so the FragmentManager is not
			// handed the saved state to restore its own.
			base.OnCreate(null);

			// The orientation is recorded so OnSaveInstanceState can tell whether it changed since
			// creation.
			singleton.orientation = Resources.Configuration.Orientation;

			SetContentView(Resource.Layout.MainLayout);

			// The order matters: views are found first, then widgets are built, then
			// setSwitchViewLeft inserts the switchViewLeft the init chain created, and
			// setupFragmentContainer uses indexFragment.
			drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);

			getReferences();
			initDrawerLayout();
			setSwitchViewLeft();
			setupFragmentContainer();

			// On the first creation the flag is false and is only set. On each later creation the
			// magazine and product screens and the drawer state are replayed from the singleton.
			if (singleton.applicationLoaded)
			{
				loadCorrectConfiguration();
			}
			else
			{
				singleton.applicationLoaded = true;
			}

			// Registered only after the replay, so refreshListOfFragments cannot clear
			// singleton.listOfFragments while loadFragments is enumerating it.
			SupportFragmentManager.AddOnBackStackChangedListener(this);
		}

		/// <summary>
		/// When the top back-stack entry is the index screen, back finishes the activity instead of
		/// popping that entry. Any other top entry is popped normally.
		/// </summary>
		public override void OnBackPressed()
		{
			var fragmentManager = SupportFragmentManager;
			if (fragmentManager.GetBackStackEntryAt(fragmentManager.BackStackEntryCount - 1).Name == singleton.indexFragmentTag)
			{
                System.GC.Collect();
                this.Finish();
            }
			else
			{
				base.OnBackPressed();
			}
		}

		#endregion

		#region - basic navigation -

		/// <summary>
		/// Pops back to the index entry with flag 0, which keeps the entry itself. If no such entry
		/// exists, as on a fresh start with an empty stack, the index is pushed with its tag
		/// instead.
		/// </summary>
		public void setupFragmentContainer()
		{
			if (!indexFragment.IsVisible)
			{
				var fragmentTag = singleton.indexFragmentTag;
				var fragmentManager = SupportFragmentManager;
				var popped = fragmentManager.PopBackStackImmediate(fragmentTag, 0);
				if (!popped)
				{
					var transaction = SupportFragmentManager.BeginTransaction();
					transaction.Replace(Resource.Id.fragmentContainer, indexFragment);
					transaction.AddToBackStack(singleton.indexFragmentTag);
					transaction.Commit();
				}
			}
		}

		#region eventHandler

		/// <summary>
		/// On the index view pager, page 0 is chapters and page 1 is products. The right text
		/// therefore moves to products only from chapters.
		/// </summary>
		private void SwitchViewLeft_TextRight_Click(object sender, EventArgs e)
		{
			if (indexFragment.viewPager.CurrentItem == 0)
			{
				switchViewLeft.setSwitch(EnumForSwitchView.Right, true);
				goToProductsFragment();
			}
		}

		/// <summary>
		/// Acts only when the pager is off chapters, moving back to page 0 and sliding the switch
		/// left.
		/// </summary>
		private void SwitchViewLeft_TextLeft_Click(object sender, EventArgs e)
		{
			if (indexFragment.viewPager.CurrentItem != 0)
			{
				switchViewLeft.setSwitch(EnumForSwitchView.Left, true);
				goToChaptersFragment();
			}
		}

		/// <summary>
		/// Toggles: page 0 goes to products, and any other page, including 2, goes to chapters.
		/// </summary>
		private void SwitchViewLeft_ImageContainer_Click(object sender, EventArgs e)
		{
			if (indexFragment.viewPager.CurrentItem == 0)
			{
				switchViewLeft.setSwitch(EnumForSwitchView.Right, true);
				goToProductsFragment();
			}
			else
			{
				switchViewLeft.setSwitch(EnumForSwitchView.Left, true);
				goToChaptersFragment();
			}
		}

		/// <summary>
		/// Same as the left-view handlers, but these animate switchViewRight.
		/// </summary>
		private void SwitchViewRight_TextRight_Click(object sender, EventArgs e)
		{
			if (indexFragment.viewPager.CurrentItem == 0)
			{
				switchViewRight.setSwitch(EnumForSwitchView.Right, true);
				goToProductsFragment();
			}
		}

		private void SwitchViewRight_TextLeft_Click(object sender, EventArgs e)
		{
			if (indexFragment.viewPager.CurrentItem != 0)
			{
				switchViewRight.setSwitch(EnumForSwitchView.Left, true);
				goToChaptersFragment();
			}
		}

		private void SwitchViewRight_ImageContainer_Click(object sender, EventArgs e)
		{
			if (indexFragment.viewPager.CurrentItem == 0)
			{
				switchViewRight.setSwitch(EnumForSwitchView.Right, true);
				goToProductsFragment();
			}
			else
			{
				switchViewRight.setSwitch(EnumForSwitchView.Left, true);
				goToChaptersFragment();
			}
		}

        #endregion


        /// <summary>
        /// Replaces whatever the navigator container holds. currentBottomViewElement is left
        /// unchanged, so a later assignment of the same enum value will not rebuild the bar.
        /// </summary>
        public void setSwitchViewLeft()
		{
			navigatorContainer.RemoveAllViews();
			navigatorContainer.AddView(switchViewLeft);
			switchViewVisible = EnumForSwitchView.Left;
		}

		public void setSwitchViewRight()
		{
			navigatorContainer.RemoveAllViews();
			navigatorContainer.AddView(switchViewRight);
			switchViewVisible = EnumForSwitchView.Right;
		}

		/// <summary>
		/// Clears the navigator container only when it has children.
		/// </summary>
		public void removeViewsFromNavigatorContainer()
		{
			if (navigatorContainer.ChildCount != 0)
			{
				navigatorContainer.RemoveAllViews();
			}
		}
		#endregion

		#region - nd navigation -
		/// <summary>
		/// A tab tap is ignored when its fragment is already active.
		/// </summary>
		private void NdTab1_Click(object sender, EventArgs e)
		{
			if (ndActiveFragment == menuFragmentRight)
			{
				setNavigationDrawerTab1();
			}
		}

		private void NdTab2_Click(object sender, EventArgs e)
		{
			if (ndActiveFragment == menuFragmentLeft)
			{
				setNavigationDrawerTab2();
			}
		}

		/// <summary>
		/// Restyles tab 1 as selected and tab 2 as unselected, then swaps the visible menu
		/// fragment. ndActiveFragment is updated last so later tab taps compare against the new
		/// state.
		/// </summary>
		private void setNavigationDrawerTab1()
		{
			ndTab1.SetBackgroundColor(WellenorDroidSingleton.BackgroundColor);
			ndTab2.SetBackgroundColor(WellenorDroidSingleton.GrayColor);
			ndTextTab1.SetTextColor(WellenorDroidSingleton.RedColor);
			ndTextTab2.SetTextColor(WellenorDroidSingleton.BackgroundColor);
			WellenorDroidSingleton.FontMedium32.applyToTextView(ndTextTab1);
			WellenorDroidSingleton.FontNormal32.applyToTextView(ndTextTab2);

			var ndFragmentTransaction = SupportFragmentManager.BeginTransaction();
			ndFragmentTransaction.Hide(menuFragmentRight);
			ndFragmentTransaction.Show(menuFragmentLeft);
			ndFragmentTransaction.Commit();

			ndActiveFragment = menuFragmentLeft;
		}

		/// <summary>
		/// Mirror of setNavigationDrawerTab1 for the right-hand menu fragment.
		/// </summary>
		private void setNavigationDrawerTab2()
		{
			ndTab1.SetBackgroundColor(WellenorDroidSingleton.GrayColor);
			ndTab2.SetBackgroundColor(WellenorDroidSingleton.BackgroundColor);
			ndTextTab1.SetTextColor(WellenorDroidSingleton.BackgroundColor);
			ndTextTab2.SetTextColor(WellenorDroidSingleton.RedColor);
			WellenorDroidSingleton.FontNormal32.applyToTextView(ndTextTab1);
			WellenorDroidSingleton.FontMedium32.applyToTextView(ndTextTab2);

			var ndFragmentTransaction = SupportFragmentManager.BeginTransaction();
			ndFragmentTransaction.Hide(menuFragmentLeft);
			ndFragmentTransaction.Show(menuFragmentRight);
			ndFragmentTransaction.Commit();

			ndActiveFragment = menuFragmentRight;
		}

		#endregion

		#region - touch handling -


		

		/// <summary>
		/// Down and Move drag the index line and preview to the finger, and Up jumps the magazine
		/// to that page. Cancel changes nothing, so the preview stays as it was. Returning true
		/// consumes Down, which keeps the Move and Up events coming to this listener.
		/// </summary>
		public bool OnTouch(View v, MotionEvent e)
		{
            float pX = e.GetX();
            float pY = e.GetY();
			switch (e.ActionMasked)
			{
				case MotionEventActions.Down:
					log.idebug("down");
					moveIndexLineToPoint(pX);	
					break;
				case MotionEventActions.Move:
					log.idebug("move "+pX+" - "+pY+" : "+v);
					moveIndexLineToPoint(pX);
					break;
				case MotionEventActions.Up:
					log.idebug("up");
					applyIndexLineToPoint(pX);
					break;
				case MotionEventActions.Cancel:
					log.idebug("cancel");
					break;
			}
			return true;
		}
        

		public override void OnWindowFocusChanged(bool hasFocus)
		{
			base.OnWindowFocusChanged(hasFocus);
		}

		/// <summary>
		/// Ignores x outside 0 to the line width. The index line's left margin is set to the touch
		/// x. The preview frame's margin is the touch x plus the navigator frame's screen x minus
		/// half the preview width. Example: pX 200, frame at screen x 300 and preview width 120
		/// give a margin of 440, which centres the preview over the finger.
		/// </summary>
		public void moveIndexLineToPoint(float pX)
		{
			if (pX >= 0 && pX <= (navigatorView.navigatorLine.Width))
			{
				FrameLayout.LayoutParams layoutParams = (FrameLayout.LayoutParams)navigatorView.indexLineContainer.LayoutParameters;
				layoutParams.SetMargins(Convert.ToInt32(pX),layoutParams.TopMargin,layoutParams.RightMargin,layoutParams.BottomMargin);
				navigatorView.indexLineContainer.LayoutParameters = layoutParams;

				LinearLayout.LayoutParams previewLayoutParams = (LinearLayout.LayoutParams)previewFrameLayout.LayoutParameters;
                int[] positions = new int[2];
				navigatorView.navigatorFrameLayout.GetLocationOnScreen(positions);

				previewLayoutParams.SetMargins(Convert.ToInt32(pX) + positions[0] - previewView.MeasuredWidth / 2, previewLayoutParams.TopMargin, previewLayoutParams.RightMargin, previewLayoutParams.BottomMargin);
				previewFrameLayout.LayoutParameters = previewLayoutParams;
				previewFrameLayout.Visibility = ViewStates.Visible;

				// The label shows the chapter page number, and a value of zero or less leaves it
				// blank. With an offset of -2, pages 1 and 2 give -1 and 0 and show no label,
				// while page 3 shows 1.
				int page = getPageForPoint(pX);
				int chapterPage = page + Global.PdfPageOffset;
				if (chapterPage <= 0)
				{
					previewView.textView.Text = "";
				}
				else
				{
					previewView.textView.Text = String.Format("{0} {1}", TaltaDex.SKLocalization.Instance.localizedString("page", null, null), chapterPage);
				}

				// The thumbnail is looked up by the magazine page, not by the chapter page shown
				// in the label.
				singleton.GetPicasso(this).Load(WellenorDroidSingleton.getPdfPreviewForPage(page)).NoFade().Into(previewView.imageView);

				previewFrameLayout.Visibility = ViewStates.Visible;
			}
		}

		/// <summary>
		/// Release hides the preview and jumps with realPage true; goToMagazinePage passes false
		/// instead.
		/// </summary>
		public void applyIndexLineToPoint(float pX)
		{
			int page = getPageForPoint(pX);
			previewFrameLayout.Visibility = ViewStates.Invisible;

			GoToMagazinePage(page, true);
		}


        protected int getPageForPoint(float pX)
		{
			// tp is the same page count that MagazineFragment_PageChanged passes to
			// navigatorView.setPosition, so the line and the touch mapping use one scale.
			int tp = WellenorDroidSingleton.Instance.dataSource.Magazine.TotalPages - Global.PdfPageOffset;
			// Maps a touch x-coordinate along the navigator line to a 1-based magazine page,
			// clamped to [1, tp], the PDF page count. Example: tp 101, line width 500, pX 250 gives
			// round(100 * 0.5) + 1 = 51. pX 0 gives page 1 and pX equal to the width gives the
			// last page. A zero line width turns the division into infinity or NaN before the
			// clamp.
			return TaltaDex.NumericExtensions.Clamp((int)Math.Round((tp - 1f) * (pX / navigatorView.navigatorLine.Width)) + 1, 1, tp);
		}

		/// <summary>
		/// Does nothing while no magazine fragment exists.
		/// </summary>
		protected void GoToMagazinePage(int page, bool realPage)
		{
			if (magazineFragment != null)
			{
				magazineFragment.GoToPage(page,realPage);
			}
		}

		/// <summary>
		/// Tablets move the navigator marker and show the chapter title, while phones show the
		/// title in upper case. In a view of more than one page, the next page's products are
		/// merged in without duplicates. Example: [A, B] and next [B, C] give [A, B, C].
		/// </summary>
		private void MagazineFragment_PageChanged(MagazineFragment sender, int page)
		{
			int chapterPage = page + Global.PdfPageOffset;

			int pages = WellenorDroidSingleton.Instance.dataSource.Magazine.TotalPages - Global.PdfPageOffset;

			if (!WellenorSingleton.isIdiomPhone)
			{
				if (navigatorView != null)
				{
					navigatorView.setPosition(page, pages);
					navigatorView.navigatorText.Text = WellenorDroidSingleton.Instance.dataSource.GetChapterForMagazinePage(page).OneRowLocalizedTitle;
				}
			}
			else
			{
				if (navigatorTextView != null)
				{
					navigatorTextView.navigatorText.Text = WellenorDroidSingleton.Instance.dataSource.GetChapterForMagazinePage(page).OneRowLocalizedTitle.ToUpper();
				}
			}
            
			// The ribbon is made visible on every page change, whatever the bottom bar currently
			// shows.
			ribbonView.Visibility = ViewStates.Visible;

			// set ribbons
			var productForMagazinePage = singleton.dataSource.GetProductsForMagazinePage(chapterPage);
			if (sender.PagesPerView > 1)
			{
				var productForMagazinePageNext = singleton.dataSource.GetProductsForMagazinePage(chapterPage + 1);
				foreach (var item in productForMagazinePageNext)
				{
					if (!productForMagazinePage.Contains(item))
					{
						productForMagazinePage.Add(item);
					}
				}

			}
			setRibbonLayer(productForMagazinePage);
		}

		/// <summary>
		/// The preview starts invisible; moveIndexLineToPoint shows its frame and
		/// applyIndexLineToPoint hides it. The label is red at size 10.
		/// </summary>
		public void initPreviewView()
		{
			previewView = new PreviewView(this);
			// No margin: the preview fills its 120dp frame, and the frame is what moves.
			previewView.LayoutParameters = new LinearLayout.LayoutParams(120, LinearLayout.LayoutParams.MatchParent);
			previewView.textView.SetTextColor(Color.Red);
			previewView.textView.TextSize = 10;
			previewFrameLayout.AddView(previewView);
			previewFrameLayout.Visibility = ViewStates.Invisible;
		}
		#endregion

		#region - fragments manager -
		public void goToMagazinePage(int pageIndex)
		{
			// A magazine that is already on screen is kept, so only the page changes. Otherwise its
			// entry, with the screens above it, is popped before initMagazineFragment cleans and
			// disposes its fragment, and a fresh fragment is built before it is pushed.
			if (!magazineFragment.IsVisible)
			{
				SupportFragmentManager.PopBackStackImmediate(singleton.magazineFragmentTag, FragmentManager.PopBackStackInclusive);
				initMagazineFragment();
			}

			// The page is set with realPage false before the fragment is pushed.
			// addMagazineFragment then pushes it and switches the bottom bar to the navigator.
			magazineFragment.GoToPage(pageIndex, false);

            addMagazineFragment();
		}

        /// <summary>
        /// Same sequence as goToMagazinePage, but it positions the new or visible magazine at a
        /// chapter index instead of a page.
        /// </summary>
        public void goToMagazineChapter(int chapterIndex)
        {
            if (!magazineFragment.IsVisible)
            {
                SupportFragmentManager.PopBackStackImmediate(singleton.magazineFragmentTag, FragmentManager.PopBackStackInclusive);
                initMagazineFragment();
            }
            magazineFragment.GoToChapterAtIndex(chapterIndex);
            addMagazineFragment();
        }

        protected void addMagazineFragment()
		{
			// An existing magazine entry is popped too (the goTo methods pop it before
			// initMagazineFragment replaces its fragment) and the current fragment pushed.
			// Exceptions from the pop or commit are only logged, and the bottom bar is switched to
			// the navigator even when the magazine is already shown.
			if (!magazineFragment.IsVisible)
			{
				string fragmentTag = singleton.magazineFragmentTag;
				var fragmentManager = SupportFragmentManager;
				try
				{
					fragmentManager.PopBackStackImmediate(fragmentTag, FragmentManager.PopBackStackInclusive);
					var transaction = SupportFragmentManager.BeginTransaction();
					transaction.Replace(Resource.Id.fragmentContainer, magazineFragment);
					transaction.AddToBackStack(singleton.magazineFragmentTag);
					transaction.Commit();
				}
				catch (Exception ex) {
					log.ierror (ex.Message);
				}
			}

			// Because the property acts only on a change, the bar is rebuilt only when it was not
			// already the navigator.
			setCurrentBottomViewElement(EnumForBottomView.UseNavigatorView);
		}

		/// <summary>
		/// A null product restores the one stored in the singleton, which is how loadFragments
		/// replays this screen. A non-null product is stored there for that replay. The bottom bar
		/// is emptied at the end.
		/// </summary>
		public void addSingleProductFragment( WellenorProduct product = null)
		{
			if (product == null)
			{
				product = singleton.productForSingleProductFragment;
			}
			else
			{
				singleton.productForSingleProductFragment = product;
			}

			// The field belongs to the activity, so after recreation it is null again and the
			// first branch creates and pushes a new fragment.
			if (singleProductFragment == null)
			{
                var fragmentManager = SupportFragmentManager;
                Console.WriteLine(fragmentManager.BackStackEntryCount);
				
				singleProductFragment = new SingleProductFragment(product);

                var transaction = SupportFragmentManager.BeginTransaction();
				transaction.Replace(Resource.Id.fragmentContainer, singleProductFragment);
				transaction.AddToBackStack(singleton.singleProductFragmentTag);
				transaction.Commit();

                Console.WriteLine(fragmentManager.BackStackEntryCount);
			}
			else
			{
				if (!singleProductFragment.IsVisible)
				{
					// The pop uses the tag the pushes use. The product is applied in every branch
					// and again after the if.
					string fragmentTag = singleton.singleProductFragmentTag;
					var fragmentManager = SupportFragmentManager;
					var popped = fragmentManager.PopBackStackImmediate(fragmentTag, 0);
					if (!popped)
					{
						singleProductFragment.setProduct(product);
						var transaction = SupportFragmentManager.BeginTransaction();
						transaction.Replace(Resource.Id.fragmentContainer, singleProductFragment);
						transaction.AddToBackStack(singleton.singleProductFragmentTag);
						transaction.Commit();
					}
					else
					{
						singleProductFragment.setProduct(product);
					}
				}
			}
			singleProductFragment.setProduct(product);


			setCurrentBottomViewElement(EnumForBottomView.UseEmptyView);
		}

		#endregion

		/// <summary>
		/// Every case starts from an empty navigator container. The switch view follows
		/// singleton.indexFragmentCurrentPage: 0 shows the left view and any other page shows the
		/// right one. The navigator case shows ribbon and preview, while the switch and empty cases
		/// hide both. The empty case leaves the container empty.
		/// </summary>
		public void setBottomView(EnumForBottomView enumForBottomView)
		{
			removeViewsFromNavigatorContainer();
			switch (enumForBottomView)
			{
				case EnumForBottomView.UseSwitchView:
					if (singleton.indexFragmentCurrentPage == 0)
					{
						switchViewLeft.initView();
						navigatorContainer.AddView(switchViewLeft);
						switchViewVisible = EnumForSwitchView.Left;
					}
					else
					{
						switchViewRight.initView();
						navigatorContainer.AddView(switchViewRight);
						switchViewVisible = EnumForSwitchView.Right;
					}
					ribbonView.Visibility = ViewStates.Gone;
					// Only the inner preview view is hidden here; previewFrameLayout's visibility
					// is left to the touch handlers.
					previewView.Visibility = ViewStates.Gone;
					break;
				case EnumForBottomView.UseNavigatorView:
					ribbonView.Visibility = ViewStates.Visible;
					previewView.Visibility = ViewStates.Visible;

					if (!WellenorSingleton.isIdiomPhone)
					{
						navigatorContainer.AddView(navigatorView);
					}
					else
					{
						navigatorContainer.AddView(navigatorTextView);
					}

					break;
				case EnumForBottomView.UseEmptyView:
					ribbonView.Visibility = ViewStates.Gone;
					previewView.Visibility = ViewStates.Gone;
					break;
				default:
					break;
			}
		}

		public void setRibbonLayer(List<WellenorProduct> products)
		{
            ribbonView.setRibbons(products);
		}

		// set bottom view
		public void setCurrentBottomViewElement(EnumForBottomView enumForBottomView)
		{
			currentBottomViewElement = enumForBottomView;
		}

		#region - backstack handling -

		/// <summary>
		/// Each push or pop rewrites the singleton's tag list, which loadFragments replays when the
		/// activity is created again.
		/// </summary>
		public void OnBackStackChanged()
		{
			Console.WriteLine("Back Stack Changed");
			refreshListOfFragments();
		}

		/// <summary>
		/// Copies the entry names from bottom to top, skipping unnamed ones. Example: a stack of
		/// index, magazine and product gives those three tags, and loadFragments then re-adds the
		/// magazine and then the product.
		/// </summary>
		public void refreshListOfFragments()
		{
			singleton.listOfFragments.Clear();

			for (int i = 0; i < SupportFragmentManager.BackStackEntryCount; i++)
			{
				var name = SupportFragmentManager.GetBackStackEntryAt(i).Name;
				if (name != null)
				{
					singleton.listOfFragments.Add(name);
				}
			}
		}

		#endregion

		#region external handling
		private void LogoContainer_Click(object sender, EventArgs e)
		{
			returnToHome();
		}

		/// <summary>
		/// Off the index screen, this resets the page to 0, pops back to the index entry or pushes
		/// it if there is none, and shows chapters. On the index screen, it only slides the visible
		/// switch left and shows chapters when chapters is not already shown.
		/// </summary>
		public void returnToHome()
		{
			if (!indexFragment.IsVisible)
			{
				singleton.indexFragmentCurrentPage = 0;
				var fragmentTag = singleton.indexFragmentTag;
				var fragmentManager = SupportFragmentManager;
				var popped = fragmentManager.PopBackStackImmediate(fragmentTag, 0);
				if (!popped)
				{
					var transaction = SupportFragmentManager.BeginTransaction();
					transaction.Replace(Resource.Id.fragmentContainer, indexFragment);
					transaction.AddToBackStack(singleton.indexFragmentTag);
					transaction.Commit();
				}
				goToChaptersFragment();
			}
			else
			{
				if (singleton.indexFragmentCurrentPage != 0)
				{
					if (switchViewVisible == EnumForSwitchView.Left)
					{
						switchViewLeft.setSwitch(EnumForSwitchView.Left, true);
					}
					else
					{
						switchViewRight.setSwitch(EnumForSwitchView.Left, true);
					}
					goToChaptersFragment();
				}
			}
		}

		/// <summary>
		/// The page is stored in the singleton so setBottomView can pick the matching switch view.
		/// </summary>
		public void goToChaptersFragment()
		{
			indexFragment.viewPager.SetCurrentItem(0, true);
			singleton.indexFragmentCurrentPage = 0;
		}

		public void goToProductsFragment()
		{
			indexFragment.viewPager.SetCurrentItem(1, true);
			singleton.indexFragmentCurrentPage = 1;
		}

		/// <summary>
		/// Page 2 is reached only through code, such as the drawer shortcut below; the switch
		/// handlers use pages 0 and 1 only.
		/// </summary>
		public void goToProductsNotInMagazineFragment()
		{
			indexFragment.viewPager.SetCurrentItem(2, true);
			singleton.indexFragmentCurrentPage = 2;
		}

		/// <summary>
		/// Same flow as returnToHome, but it targets pager page 2 and slides the visible switch to
		/// the right.
		/// </summary>
		public void goToProductsNotInMagazineFragmentFromNavDrawer()
		{
			if (!indexFragment.IsVisible)
			{
				singleton.indexFragmentCurrentPage = 2;
				var fragmentTag = singleton.indexFragmentTag;
				var fragmentManager = SupportFragmentManager;
				var popped = fragmentManager.PopBackStackImmediate(fragmentTag, 0);
				if (!popped)
				{
					var transaction = SupportFragmentManager.BeginTransaction();
					transaction.Replace(Resource.Id.fragmentContainer, indexFragment);
					transaction.AddToBackStack(singleton.indexFragmentTag);
					transaction.Commit();
				}
				goToProductsNotInMagazineFragment();
			}
			else
			{
				if (singleton.indexFragmentCurrentPage != 2)
				{
					if (switchViewVisible == EnumForSwitchView.Left)
					{
						switchViewLeft.setSwitch(EnumForSwitchView.Right, true);
					}
					else
					{
						switchViewRight.setSwitch(EnumForSwitchView.Right, true);
					}
					goToProductsNotInMagazineFragment();
				}
			}
		}




        #endregion

        #region -- clean --


		/// <summary>
		/// Must run after SetContentView, since every id is looked up in MainLayout. The drawer
		/// layout itself is found in OnCreate.
		/// </summary>
		public void getReferences()
		{
			mainContainer		= FindViewById<FrameLayout>(Resource.Id.mainContainer);
			ndContainer			= FindViewById<RelativeLayout>(Resource.Id.ndContainer);
			mainLayer 			= FindViewById<LinearLayout>(Resource.Id.mainLayer);
			ribbonLayer 		= FindViewById<LinearLayout>(Resource.Id.ribbonLayer);
			previewLayer		= FindViewById<LinearLayout>(Resource.Id.previewLayer);
			fragmentContainer 	= FindViewById<FrameLayout>(Resource.Id.fragmentContainer);
			mainBottomContainer = FindViewById<LinearLayout>(Resource.Id.mainBottomContainer);
			logoContainer 		= FindViewById<LinearLayout>(Resource.Id.logoContainer);
			navigatorContainer 	= FindViewById<LinearLayout>(Resource.Id.navigatorContainer);
			menuButtonContainer	= FindViewById<LinearLayout>(Resource.Id.menuButtonContainer);
			logoImage 			= FindViewById<ImageView>(Resource.Id.logoImage);
			menuButton 			= FindViewById<LinearLayout>(Resource.Id.menuButton);
			menuButtonImage 	= FindViewById<ImageView>(Resource.Id.menuButtonImage);
			menuButtonText		= FindViewById<TextView>(Resource.Id.menuButtonText);
			previewFrameLayout	= FindViewById<FrameLayout>(Resource.Id.previewFrameLayout);
			ndTabLayoutContainer= FindViewById<LinearLayout>(Resource.Id.ndTabLayoutContainer);
			ndFragmentContainer = FindViewById<FrameLayout>(Resource.Id.ndFragmentContainer);
			ndCloseButtonContainer = FindViewById<LinearLayout>(Resource.Id.ndCloseButtonContainer);
			ndTab1 				= FindViewById<LinearLayout>(Resource.Id.ndTab1);
			ndTab2 				= FindViewById<LinearLayout>(Resource.Id.ndTab2);
			ndTextTab1 			= FindViewById<TextView>(Resource.Id.ndTextTab1);
			ndTextTab2 			= FindViewById<TextView>(Resource.Id.ndTextTab2);
			ndCloseButtonImage 	= FindViewById<ImageView>(Resource.Id.ndCloseButtonImage);
		}


		// reload configuration after fragment initialization
		private void loadCorrectConfiguration()
		{
			// Screens are replayed before the drawer state is applied.
			loadFragments();
			loadNavigationDrawer();
		}

		/// <summary>
		/// Tags are replayed in stack order. The index tag and any other unknown tag are skipped,
		/// since setupFragmentContainer has already pushed the index.
		/// </summary>
		private void loadFragments()
		{
			foreach (var element in singleton.listOfFragments)
			{
				if (element == singleton.magazineFragmentTag)
				{
					addMagazineFragment();
				}
				else if (element == singleton.singleProductFragmentTag)
				{
					addSingleProductFragment();
				}
			}
		}

		/// <summary>
		/// The drawer is reopened if it was open. Tab 1 is already active after
		/// initNdFragmentContainer, so any stored value other than 1 switches to tab 2.
		/// </summary>
		private void loadNavigationDrawer()
		{
			if (singleton.navigationDrawerOpened)
			{
				drawerLayout.OpenDrawer(ndContainer);
			}
			if (singleton.navigationDrawerFragmentSelected != 1)
			{
				setNavigationDrawerTab2();
			}
		}
		#endregion

		#region -- save istance state --
		/// <summary>
		/// Saves the drawer's open state and tab (1 for left, 2 for right) in the singleton for
		/// loadNavigationDrawer. When the orientation differs from the one recorded in OnCreate,
		/// the magazine fragment is cleaned. The memory cache is cleared on every save.
		/// </summary>
		protected override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);

			// save navigator state
			singleton.navigationDrawerOpened = drawerLayout.IsDrawerOpen(ndContainer);

			if (ndActiveFragment == menuFragmentLeft)
			{
				singleton.navigationDrawerFragmentSelected = 1;
			}
			else
			{
				singleton.navigationDrawerFragmentSelected = 2;
			}

			if ((singleton.orientation != Resources.Configuration.Orientation) && (magazineFragment != null))
			{
				magazineFragment.Clean();
			}
			WellenorDroidSingleton.clearMemoryCache();
		}

		#endregion
	}

}
