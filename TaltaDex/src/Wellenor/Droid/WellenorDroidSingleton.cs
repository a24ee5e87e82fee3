/*
 * Android side of the app-wide singleton. It holds shared navigation state, colors and font
 * presets, and provides the Picasso instance that loads images and caches downloaded pages on
 * disk. Instance is created lazily on first access. Dialogs, URL opening and the network check all
 * go through the last visible activity, held weakly. When no activity is held, alerts and URLs are
 * skipped, and the network check reports connected.
 */
using System;
using System.Collections.Generic;
using System.Json;

using Android.Content;
using Android.App;
using Android.OS;
using Android.Net;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Webkit;
using Android.Content.PM;
using Android.Graphics;
using Android.Content.Res;

using SymeNia;
using TaltaDex;

using Square.Picasso;

namespace Wellenor.Droid
{
	public class WellenorDroidSingleton: WellenorSingleton
	{   
		/// <summary>
		/// Read by the chapters adapter on tablets to pick how many rows fit.
		/// </summary>
		public Android.Content.Res.Orientation orientation;

		public bool applicationLoaded = false;

		public List<string> listOfFragments = new List<string>();

		public int indexFragmentCurrentPage = 0;
		public string indexFragmentTag = "indexFragment";

		public int magazineFragmentCurrentPage = -1;
		public int productsNotInMagazineContainerFragmentCurrentPage = 0;

		public WellenorProduct productForSingleProductFragment;
		public string singleProductFragmentTag = "singleProductFragment";

		public string magazineFragmentTag = "magazineFragment";

		public bool navigationDrawerOpened = false; //Flag on if the slide menu is opened or closed
		public int navigationDrawerFragmentSelected = 1; //Default selection in menu
		public string menuFragmentLeftTag = "menuFragmentLeft"; //The tag to use for the left menu.
		public string menuFragmentRightTag = "menuFragmentRight"; //The tag to use for the right menu.

		/// <summary>
		/// Created together with the shared Picasso and given long.MaxValue as its size, so the
		/// disk cache it backs is not limited by size here.
		/// </summary>
		protected static Square.Picasso.OkHttpDownloader httpDownloader;

		public WellenorDroidSingleton(SKAppSettings settings):base(settings){}

		public static SKAppSingletonInterface initSharedInstance()
		{
			// Built from the base app settings and stored through Instance's setter into the
			// shared base field.
			Instance = new WellenorDroidSingleton(WellenorSingleton.baseAppSettings());
			return Instance;
		}

		public static void initPicasso(Context context)
		{
			// Builds Picasso only once and only with a context. A build failure is logged and
			// leaves sharedPicasso null, so the next GetPicasso call tries again.
			if(sharedPicasso == null && context != null){
				try{
					Picasso.Builder builder = new Picasso.Builder(context);
					httpDownloader = new OkHttpDownloader(context, long.MaxValue);
					builder.Downloader(httpDownloader);
					sharedPicasso = builder.Build();
					Picasso.SetSingletonInstance (sharedPicasso);
				}catch(Exception ex){
					TaltaDex.SKLog.error (ex);
				}
			}
		}

		/// <summary>
		/// Only requests a garbage collection; no image cache is touched.
		/// </summary>
		public static void clearMemoryCache(){
			System.GC.Collect ();
		}

		public Picasso GetPicasso(Context context){
			if (sharedPicasso == null)
				initPicasso (context);
			// Once initPicasso has installed the singleton, With returns that same instance for
			// any context.
			return Picasso.With (context);
		}

		/// <summary>
		/// Stored weakly through the SKUtils helpers, so holding it here does not keep a closed
		/// activity alive; readers must handle null.
		/// </summary>
		static protected WeakReference _lastVisibleActivity;
		public static BaseActivity lastVisibleActivity{
			get
			{
				return (BaseActivity)SKUtils.getWeakObject(_lastVisibleActivity);
			}
			set
			{
				SKUtils.setWeakObject(ref _lastVisibleActivity, value);
			}
		}

		/// <summary>
		/// First access creates the instance, so callers never get null from this getter.
		/// </summary>
		public static WellenorDroidSingleton Instance { 
			get { 
				if (SKAppSingletonBase.instance == null) { 
					initSharedInstance(); 
				} 
				return (WellenorDroidSingleton)SKAppSingletonBase.instance; 
			}

			set{
				SKAppSingletonBase.instance = value;
			}
		}

		protected override bool isPhone
		{
			get{
				// Read from a boolean resource, so the value can vary by device configuration; it
				// is false if the resource gives nothing.
				return SKAndroidHelper.booleanFromResource(Resource.Boolean.is_idiom_phone, false);
			}
		}

		public override float ScreenResolution()
		{
			return SKAndroidHelper.getDisplayMetrics();
		}

		public void showLocalizedAlert(string title, string text){
			// Shows nothing when no activity is held. Otherwise the dialog is built on that
			// activity's UI thread, with title and text localized there.
			if (WellenorDroidSingleton.lastVisibleActivity != null) {
				WellenorDroidSingleton.lastVisibleActivity.RunOnUiThread (() => {
					SKLocalization localization = SKLocalization.Instance;
					ScInfoDialog d = new ScInfoDialog (WellenorDroidSingleton.lastVisibleActivity, localization.localizedString (title, null, null), localization.localizedString (text, null, null));
					d.Show ();
				});
			}
		}

		public override void showLocalizedError (string errorString)
		{
			showLocalizedAlert ("alert.error", errorString);
		}

		public override void showLocalizedInfo (string infoString)
		{
			showLocalizedAlert ("alert.info", infoString);
		}

		public override Boolean openUrl(string url)
		{
			if (WellenorDroidSingleton.lastVisibleActivity != null) {
				try {
					Intent i = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
					WellenorDroidSingleton.lastVisibleActivity.StartActivity(i);
				}catch(Exception ex){
					log.ilog(ex);
				}
			}
			// Returns false even after the view intent has been started.
			return false;
		}

		public override bool checkNetwork()
		{
			Activity a = WellenorDroidSingleton.lastVisibleActivity;

			if (a != null) {
				ConnectivityManager cm = (ConnectivityManager)a.GetSystemService (Context.ConnectivityService);
				if (cm != null) {
					NetworkInfo ni = cm.ActiveNetworkInfo;
					return (ni != null && ni.IsConnected);
				}
			}
			// With no activity or no connectivity service, the check reports connected, and
			// callers go on to attempt the download.
			return true;
		}

		public static int getImageForName(string imageName, bool isThumb = false){
			// For example, name "cover" with isThumb true looks up the drawable "thumb_cover".
			return SKAndroidHelper.getResourceIdForDrawable (isThumb ? "thumb_" + imageName : imageName, WellenorDroidSingleton.lastVisibleActivity);
		}

		public static int getPdfPreviewForPage(int page){
			// The page is zero-padded to three digits: page 7 becomes "thumb_pdf_page_007".
			return SKAndroidHelper.getResourceIdForDrawable (String.Format("{0}{1}{2:000}", "thumb_", "pdf_page_", page), WellenorDroidSingleton.lastVisibleActivity);
		}

		protected static Square.Picasso.Picasso sharedPicasso = null;
		protected static Square.Picasso.LruCache lruCache = null;

		protected static string FontNormalFile = "CircularStd-Book.otf";
		protected static string FontMediumFile = "CircularStd-Medium.otf";
		protected static string FontItalicFile = "CircularStd-BookItalic.otf";
		protected static string FontBoldFile = "CircularStd-Bold.otf";

		protected static string FontAltBoldItalicFile = "PlayfairDisplay-BoldItalic.ttf";

		/// <summary>
		/// Base of the per-chapter Picasso tags, which the chapters screen extends with "_" and the
		/// chapter index.
		/// </summary>
		public static Java.Lang.String WellenorTag = new Java.Lang.String("WellenorTag");

		/// <summary>
		/// Built from six-digit hex strings with no alpha part.
		/// </summary>
		public static Color BackgroundColor = SKAndroidHelper.HexToColor ("FFFFFF");
		public static Color RedColor = SKAndroidHelper.HexToColor ("C52127");
		public static Color GrayColor = SKAndroidHelper.HexToColor ("B2B2B2");
		public static Color DarkGrayColor = SKAndroidHelper.HexToColor ("80848D");
		public static Color TextColor = SKAndroidHelper.HexToColor ("000000");
		public static Color LightTextColor = SKAndroidHelper.HexToColor ("FFFFFF");
		public static Color LightGrayColor = SKAndroidHelper.HexToColor ("E8E8E8");
		public static Color BlueColor = SKAndroidHelper.HexToColor ("0e2068");

		/// <summary>
		/// Each read calls FromFile again. The number in a property name is not the size passed;
		/// FontNormal40, for example, passes 20.
		/// </summary>
		public static SKDroidFont FontNormal110 { get { return SKDroidFont.FromFile(FontNormalFile, 55);}}

		public static SKDroidFont FontNormal60 { get { return SKDroidFont.FromFile(FontNormalFile, 30);}}

		public static SKDroidFont FontNormal53 { get { return SKDroidFont.FromFile(FontNormalFile, 26);}}

		public static SKDroidFont FontNormal40 { get { return SKDroidFont.FromFile(FontNormalFile, 20);}}

		public static SKDroidFont FontNormal38 { get { return SKDroidFont.FromFile(FontNormalFile, 19);}}

		public static SKDroidFont FontNormal36 { get { return SKDroidFont.FromFile(FontNormalFile, 18);}}

		public static SKDroidFont FontNormal32 { get { return SKDroidFont.FromFile(FontNormalFile, 17);}}

		public static SKDroidFont FontNormal30 { get { return SKDroidFont.FromFile(FontNormalFile, 16);}}

		public static SKDroidFont FontNormal28 { get { return SKDroidFont.FromFile(FontNormalFile, 15);}}

		public static SKDroidFont FontNormal24 { get { return SKDroidFont.FromFile(FontNormalFile, 14);}}

		public static SKDroidFont FontNormal22 { get { return SKDroidFont.FromFile(FontNormalFile, 13);}}

		public static SKDroidFont FontNormal20 { get { return SKDroidFont.FromFile(FontNormalFile, 12);}}

		public static SKDroidFont FontNormal18 { get { return SKDroidFont.FromFile(FontNormalFile, 10);}}

		public static SKDroidFont FontMedium53 { get { return SKDroidFont.FromFile(FontMediumFile, 26);}}

		public static SKDroidFont FontMedium38 { get { return SKDroidFont.FromFile(FontMediumFile, 19);}}

		public static SKDroidFont FontMedium34 { get { return SKDroidFont.FromFile(FontMediumFile, 17);}}

		public static SKDroidFont FontMedium32 { get { return SKDroidFont.FromFile(FontMediumFile, 16);}}

		public static SKDroidFont FontMedium20 { get { return SKDroidFont.FromFile(FontMediumFile, 12);}}

		public static SKDroidFont FontMedium17 { get { return SKDroidFont.FromFile(FontMediumFile, 11);}}

		public static SKDroidFont FontMedium16 { get { return SKDroidFont.FromFile(FontMediumFile, 10);}}

		public static SKDroidFont FontMedium15 { get { return SKDroidFont.FromFile(FontMediumFile, 9);}}

		public static SKDroidFont FontMedium14 { get { return SKDroidFont.FromFile(FontMediumFile, 8);}}

		public static SKDroidFont FontMedium12 { get { return SKDroidFont.FromFile(FontMediumFile, 6);}}

		public static SKDroidFont FontBold36 { get { return SKDroidFont.FromFile(FontBoldFile, 18);}}

		public static SKDroidFont FontItalic22 { get { return SKDroidFont.FromFile(FontItalicFile, 13);}}

		public static SKDroidFont FontItalic21 { get { return SKDroidFont.FromFile(FontItalicFile, 10);}}

		public static SKDroidFont FontAlternative36 { get { return SKDroidFont.FromFile(FontAltBoldItalicFile, 18);}}

	}
}
