/*
 * Unit tests for the Android-side helpers, run on the host set up by TestHost.Init: grid and
 * picker adapters, the web view clients, fonts, colours, bitmaps, resources, error dialogs and the
 * activity base class. Small nested classes act as delegates and listeners and record what they
 * are asked, so the tests can check the calls, their order and their count. Res gives resource
 * constants for name lookups, and Hud exposes the activity the HUD belongs to. Tests that change
 * HostEnvironment.ResourceType restore it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Graphics;
using Android.Host;
using Android.Net.Http;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using SymeNia;
using TaltaDex.Helpers;
using TaltaDex.UI;
using Xunit;

namespace Wellenor.Tests
{
	public class SymeNiaTests
	{
		public SymeNiaTests () { TestHost.Init (); }

		/// <summary>
		/// Test data files are read from the host's app directory.
		/// </summary>
		static string DataFile (string name) { return System.IO.Path.Combine (HostEnvironment.AppDirectory, name); }

		/// <summary>
		/// Count and Prefix decide what the grid shows. Made counts views created because none was
		/// offered for reuse, and Bound counts every fill.
		/// </summary>
		class Cells : SKGridAdapterDelegate
		{
			public int Count = 3, Made, Bound;
			public string Prefix = "item ";
			public int GetItemsCount (GridView gridView) { return Count; }
			public Java.Lang.Object GetItem (GridView gridView, int position) { return Prefix + position; }
			public long GetItemId (GridView gridView, int position) { return position; }
			public View GetView (GridView gridView, int position, View convertView, ViewGroup parent)
			{
				var tv = convertView as TextView;
				if (tv == null) { tv = new TextView (parent.Context); Made++; }
				Bound++;
				tv.Text = Prefix + position;
				return tv;
			}
		}

		[Fact]
		public void GridAdapter_TakesCellsFromTheDelegateAndKeepsCellZero ()
		{
			var grid = new GridView (TestHost.Activity) { NumColumns = 2 };
			var cells = new Cells ();
			var adapter = new SKGridAdapter (grid, cells);
			// Building the adapter fills the grid at once, one child per item.
			Assert.Equal (3, grid.ChildCount);
			Assert.Equal ("item 2", ((TextView)adapter.getCellAtIndex (2)).Text);
			// Index 3 is past the three items, so there is no cell.
			Assert.Null (adapter.getCellAtIndex (3));
			Assert.Equal ("item 1", adapter.GetItem (1).ToString ());

			// Cell 0 was made with no view to reuse, so it is kept from the next bind on; then the
			// grid asking for it with the same view gets it back without the delegate.
			var cell0 = adapter.getCellAtIndex (0);
			Assert.Same (cell0, adapter.GetView (0, cell0, grid));
			// Three binds when the grid was filled plus this one make 4.
			Assert.Equal (4, cells.Bound);
			Assert.Same (cell0, adapter.GetView (0, cell0, grid));
			// The repeat ask returns the kept cell with no bind, so Bound stays 4.
			Assert.Equal (4, cells.Bound);

			// reloadCellAtIndex refills the cell in place even when kept; reloadData asks for all again.
			cells.Prefix = "new ";
			adapter.reloadCellAtIndex (0);
			// The text changed through cell0 itself, so the same view was refilled.
			Assert.Equal ("new 0", ((TextView)cell0).Text);
			long id = adapter.GetItemId (1);
			cells.Count = 4;
			adapter.reloadData ();
			Assert.Equal (4, grid.ChildCount);
			// The kept cell 0 survives reloadData.
			Assert.Same (cell0, adapter.getCellAtIndex (0));
			Assert.Equal ("new 3", ((TextView)adapter.getCellAtIndex (3)).Text);
			// Only the new fourth cell was created: 3 + 1 = 4.
			Assert.Equal (4, cells.Made);
			// The id for a position differs after reloadData.
			Assert.NotEqual (id, adapter.GetItemId (1));

			// Without the cache every ask binds.
			adapter.isCacheEnabled = false;
			int bound = cells.Bound;
			adapter.GetView (0, cell0, grid);
			adapter.GetView (0, cell0, grid);
			// Each of the two asks binds once: bound + 2.
			Assert.Equal (bound + 2, cells.Bound);
		}

		class Styler : SKValuePickerAdapterDelegate
		{
			public readonly List<bool> Styled = new List<bool> ();
			public void valuePickerAdapterCustomizeTextView (SKValuePickerAdapter adapter, TextView textView, ViewGroup parent, bool isDropDown)
			{
				Styled.Add (isDropDown);
				// List views get 20 px text, drop-down views 30 px.
				textView.SetTextSize (ComplexUnitType.Px, isDropDown ? 30 : 20);
			}
		}

		[Fact]
		public void ValuePickerAdapter_ShowsItemsByIdAndKeyAndTellsItsObserver ()
		{
			var list = new ListView (TestHost.Activity);
			var styler = new Styler ();
			var adapter = new SKValuePickerAdapter (TestHost.Activity, styler);
			list.Adapter = adapter;
			// With no data source the adapter counts as empty.
			Assert.True (adapter.IsEmpty);

			adapter.dataSource = new List<SKValuePickerItem> { new SKValuePickerItem (7, "Seven"), new SKValuePickerItem ("it", "Italiano") };
			// Setting dataSource refreshes the attached list at once.
			Assert.Equal (2, list.ChildCount);
			var item = (TextView)list.GetChildAt (1);
			Assert.Equal ("Italiano", item.Text);
			Assert.Equal (20f, item.TextSize);
			Assert.Equal ("Seven", adapter.GetItem (0).ToString ());
			Assert.Equal (7, adapter.GetItemId (0));
			// A numeric key becomes the item id, while a string key gives id 0.
			Assert.Equal (0, adapter.GetItemId (1));
			Assert.Equal ("it", adapter.getPickerItemAtIndex (1).key);
			Assert.Null (adapter.getPickerItemAtIndex (2));

			// Drop-down views are styled as such; a reused view is only refilled.
			var drop = (TextView)adapter.GetDropDownView (1, null, list);
			Assert.Equal ("Italiano", drop.Text);
			Assert.Equal (30f, drop.TextSize);
			Assert.Same (drop, adapter.GetDropDownView (0, drop, list));
			Assert.Equal ("Seven", drop.Text);
			// Two list views, then the new drop-down view. The reused drop-down view is not styled
			// again, so there are three entries.
			Assert.Equal (new [] { false, false, true }, styler.Styled);

			// Every list attached is told of new data.
			var other = new ListView (TestHost.Activity);
			other.Adapter = adapter;
			adapter.dataSource = new List<SKValuePickerItem> { new SKValuePickerItem (1, "One") };
			Assert.Equal (1, other.ChildCount);
			// Both attached lists were refreshed.
			Assert.Equal (1, list.ChildCount);

			// Without a delegate the views are plain text views.
			var plain = new SKValuePickerAdapter (TestHost.Activity) { dataSource = adapter.dataSource };
			var view = (TextView)plain.GetView (0, null, list);
			Assert.Equal ("One", view.Text);
			// Without a delegate the text size is that of a fresh TextView.
			Assert.Equal (new TextView (TestHost.Activity).TextSize, view.TextSize);
		}

		/// <summary>
		/// Acts as a deciding delegate: it takes over only tel: URLs, proceeds on SSL errors and
		/// grants location without retaining the grant.
		/// </summary>
		class Browser : SKWebViewClientDelegate, SKWebChromeClientListener
		{
			public readonly List<string> Calls = new List<string> ();
			public bool ShouldOverrideUrlLoading (WebView view, string url) { Calls.Add ("ask " + url); return url.StartsWith ("tel:"); }
			public void OnReceivedSslError (WebView view, SslErrorHandler handler, SslError error) { Calls.Add ("ssl " + error.Url); handler.Proceed (); }
			public void OnPageStarted (WebView view, string url, Bitmap favicon) { Calls.Add ("started " + url); }
			public void OnPageFinished (WebView view, string url) { Calls.Add ("finished " + url); }
			public void OnReceivedError (WebView view, ClientError errorCode, string description, string failingUrl) { Calls.Add (errorCode + " " + failingUrl); }
			public void OnGeolocationPermissionsShowPrompt (string origin, GeolocationPermissions.ICallback callback) { Calls.Add ("where " + origin); callback.Invoke (origin, true, false); }
		}

		/// <summary>
		/// A listener only: it gives no decision on URLs or SSL errors.
		/// </summary>
		class Pages : SKWebViewClientListener
		{
			public readonly List<string> Calls = new List<string> ();
			public void OnPageStarted (WebView view, string url, Bitmap favicon) { Calls.Add ("started " + url); }
			public void OnPageFinished (WebView view, string url) { Calls.Add ("finished " + url); }
			public void OnReceivedError (WebView view, ClientError errorCode, string description, string failingUrl) { }
		}

		class Answer : Java.Lang.Object, GeolocationPermissions.ICallback
		{
			public string Allowed;
			public void Invoke (string origin, bool allow, bool retain) { if (allow) Allowed = origin; }
		}

		[Fact]
		public void WebClients_BringLoadingErrorsAndPromptsToTheListener ()
		{
			var web = new WebView (TestHost.Activity);
			var browser = new Browser ();
			web.SetWebViewClient (new SKWebViewClient (browser));
			web.SetWebChromeClient (new SKWebChromeClient (browser));
			web.LoadUrl ("http://a/1");
			var client = web.WebViewClient;
			Assert.True (client.ShouldOverrideUrlLoading (web, "tel:123"));
			// The expected call list holds one "ask tel:123", so this repeat is answered true
			// without asking the delegate again.
			Assert.True (client.ShouldOverrideUrlLoading (web, "tel:123"));
			Assert.False (client.ShouldOverrideUrlLoading (web, "http://a/2"));
			var handler = new SslErrorHandler ();
			client.OnReceivedSslError (web, handler, new SslError (3, "https://b/"));
			Assert.True (handler.Proceeded);
			client.OnReceivedError (web, ClientError.HostLookup, "no host", "http://c/");
			var answer = new Answer ();
			web.WebChromeClient.OnGeolocationPermissionsShowPrompt ("http://a", answer);
			Assert.Equal ("http://a", answer.Allowed);
			Assert.Equal (new [] { "started http://a/1", "finished http://a/1", "ask tel:123", "ask http://a/2", "ssl https://b/", "HostLookup http://c/", "where http://a" }, browser.Calls);

			// A listener that does not decide, or none: the client loads the URL itself and an SSL error is cancelled.
			var pages = new Pages ();
			web.SetWebViewClient (new SKWebViewClient (pages));
			// With a listener that can't decide, the client loads the URL in the view itself and
			// reports the load to the listener.
			Assert.True (web.WebViewClient.ShouldOverrideUrlLoading (web, "http://a/3"));
			Assert.Equal ("http://a/3", web.Url);
			Assert.Equal (new [] { "started http://a/3", "finished http://a/3" }, pages.Calls);
			handler = new SslErrorHandler ();
			web.WebViewClient.OnReceivedSslError (web, handler, new SslError (3, "https://b/"));
			Assert.False (handler.Proceeded);
			handler = new SslErrorHandler ();
			// With no listener at all the SSL error is cancelled too.
			new SKWebViewClient (null).OnReceivedSslError (web, handler, new SslError (3, "https://b/"));
			Assert.False (handler.Proceeded);
		}

		[Fact]
		public void DroidFont_AppliesAssetAndSystemFontsWithTheirSizes ()
		{
			var tv = new TextView (TestHost.Activity);
			// An asset font is taken from under Fonts/, and the size is in dip, scaled by the host
			// density.
			Assert.True (SKDroidFont.FromFile ("Test.ttf", 20).applyToTextView (tv));
			Assert.Equal ("Fonts/Test.ttf", tv.Typeface.Name);
			Assert.Equal (20 * HostEnvironment.Density, tv.TextSize);

			var system = SKDroidFont.SystemFont (12, true, true);
			// With Px the size applies as given, 12, with no density scaling.
			system.unitType = ComplexUnitType.Px;
			system.applyToTextView (tv);
			Assert.Same (Typeface.SansSerif, tv.Typeface);
			Assert.Equal (TypefaceStyle.BoldItalic, tv.TypefaceStyle);
			Assert.Equal (12f, tv.TextSize);

			// A missing font and no size leave the view as it was.
			Assert.True (SKDroidFont.FromFile ("Missing.ttf", 0).applyToTextView (tv));
			Assert.Same (Typeface.SansSerif, tv.Typeface);
			Assert.Equal (12f, tv.TextSize);
			Assert.False (system.applyToTextView (null));
		}

		[Fact]
		public void AndroidHelper_Colours_ReadShortHexAndKeepTheAlphaWhenInverted ()
		{
			Assert.Equal (unchecked ((int)0xFFAABBCC), SKAndroidHelper.HexToColor ("abc").ToArgb ());
			Assert.Equal (unchecked ((int)0xFFAABBCC), SKAndroidHelper.HexToColor ("#abc").ToArgb ());
			Assert.Equal (unchecked ((int)0xFFC52127), SKAndroidHelper.HexToColor ("C52127").ToArgb ());
			Assert.Equal (Color.Black.ToArgb (), SKAndroidHelper.HexToColor ("nope").ToArgb ());
			foreach (uint alpha in new uint [] { 0x00000000, 0x80000000, 0xFF000000 })
				Assert.Equal ((int)(alpha | 0xEDCBA9), SKAndroidHelper.InvertedColor (new Color ((int)(alpha | 0x123456))).ToArgb ());
		}

		public static class Res
		{
			public static class Drawable { public const int logo = 0x7f020000; }
			public static class Boolean { public const int is_idiom_phone = 0x7f050000; }
			public static class String { public const int shows_ads = 0x7f060000; }
		}

		[Fact]
		public void AndroidHelper_BitmapsResourcesMetricsAndErrors ()
		{
			// 40x20 PNG; 32x16 JPEG whose EXIF says it is turned 90 degrees.
			using (var s = File.OpenRead (DataFile ("Images/page.png"))) {
				var b = SKAndroidHelper.bitmapFromStream (s, 4);
				// Sample size 4 divides each side: 40x20 becomes 10x5.
				Assert.Equal (new [] { 10, 5 }, new [] { b.Width, b.Height });
			}
			var photo = SKAndroidHelper.bitmapFromPath (DataFile ("Images/photo.jpg"));
			// From a path the photo comes out turned and halved: 32x16 turned is 16x32, and halved
			// it is 8x16.
			Assert.Equal (new [] { 8, 16 }, new [] { photo.Width, photo.Height });
			using (var s = File.OpenRead (DataFile ("Images/photo.jpg"))) {
				var b = SKAndroidHelper.bitmapFromStreamTemp (s, 1);
				// From a stream with sample 1 it is turned but not scaled: 16x32.
				Assert.Equal (new [] { 16, 32 }, new [] { b.Width, b.Height });
			}
			Assert.Null (SKAndroidHelper.bitmapFromPath (DataFile ("Images/none.png")));
			var iv = new ImageView (TestHost.Activity);
			Assert.True (SKAndroidHelper.loadImageFromPath (iv, DataFile ("Images/page.png"), 1));
			Assert.Equal (40, iv.Bitmap.Width);
			var later = new ImageView (TestHost.Activity);
			SKAndroidHelper.loadImageFromPathAsync (later, DataFile ("Images/photo.jpg"), new WeakReference (TestHost.Activity));
			// Polls up to 200 times with 10 ms waits, until the async load sets a bitmap.
			for (int i = 0; i < 200 && later.Bitmap == null; i++) UiThread.Wait (10);
			// 16x8 is 32x16 halved and not turned.
			Assert.Equal (new [] { 16, 8 }, new [] { later.Bitmap.Width, later.Bitmap.Height });

			var resources = HostEnvironment.ResourceType;
			HostEnvironment.ResourceType = typeof (Res);
			try {
				// Folder and extension are dropped and case is ignored, so Images/Logo.PNG finds
				// Drawable.logo.
				Assert.Equal (Res.Drawable.logo, SKAndroidHelper.getResourceIdForDrawable ("Images/Logo.PNG", TestHost.Activity));
				// Res has no Mipmap class, so the lookup gives 0.
				Assert.Equal (0, SKAndroidHelper.getResourceIdForMipmap ("Images/Logo.PNG", TestHost.Activity));
				Assert.True (SKAndroidHelper.booleanFromResource (Res.Boolean.is_idiom_phone));
				Assert.True (SKAndroidHelper.booleanFromResource (Res.String.shows_ads, true));
			} finally {
				HostEnvironment.ResourceType = resources;
			}

			// 10 dip is 15 px, a density of 1.5. The other way, 10/1.5 = 6.67 is cut to 6.
			Assert.Equal (15, SKAndroidHelper.dipToPx (10));
			Assert.Equal (6, SKAndroidHelper.pxToDip (10));
			var screen = SKAndroidHelper.getScreenSize (null);
			Assert.Equal (new [] { HostEnvironment.ScreenWidthPx, HostEnvironment.ScreenHeightPx }, new [] { screen.X, screen.Y });

			// A recoverable error shows its message over the activity; OK goes back from it.
			var shop = (Shop)Activities.Launch (typeof (Shop), null);
			SKAndroidHelper.manageException (new InvalidOperationException ("disk full"), shop, true);
			// Runs the work posted to the UI thread, where the dialog is shown.
			UiThread.RunDue ();
			var alert = (AlertDialog)Dialog.Showing [Dialog.Showing.Count - 1];
			Assert.Equal ("Attenzione", alert.Title);
			Assert.Contains ("disk full", alert.Message);
			// After the neutral button's handler runs, the activity is destroyed.
			alert.Click ((int)Android.Content.DialogButtonType.Neutral);
			UiThread.RunDue ();
			Assert.True (shop.IsDestroyed);

			// The application context has no window for a dialog: the error is logged instead.
			int shown = Dialog.Showing.Count;
			SKAndroidHelper.manageException (new InvalidOperationException ("disk full"), Application.Context, true);
			// No dialog was added.
			Assert.Equal (shown, Dialog.Showing.Count);
		}

		class Shop : SKActivity { }

		class Hud : SKAndroidProgressHud
		{
			/// <summary>
			/// The private constructor passes null to the base, so Install is the only way to make
			/// one.
			/// </summary>
			Hud () : base (null) { }
			public Activity Owner { get { return context; } }
			public static Hud Install () { var hud = new Hud (); SharedInstance = hud; return hud; }
		}

		[Fact]
		public void Activity_SetsUpTheHudAndFollowsForegroundAndBackground ()
		{
			var shop = (Shop)Activities.Launch (typeof (Shop), null);
			// Launching an SKActivity puts an SKAndroidProgressHud in place as the shared HUD.
			Assert.IsAssignableFrom<SKAndroidProgressHud> (SKProgressHud.SharedInstance);
			Assert.Equal (HostEnvironment.PackageName, SKCostants.PackageName);

			// Another activity over it: the user left the shop; back to it, it takes the HUD.
			var hud = Hud.Install ();
			var other = Activities.Launch (typeof (Activity), null);
			// Another activity in front marks the app as being in the background.
			Assert.True (SKDroidLocationManager.isAppInBackground);
			other.Finish ();
			UiThread.RunDue ();
			// When the shop comes back to the front, the HUD belongs to it.
			Assert.Same (shop, hud.Owner);
			Assert.False (SKDroidLocationManager.isAppInBackground);
			shop.Finish ();
			// Finishes the shop so later tests start without it.
			UiThread.RunDue ();
		}
	}
}
