/*
 * End-to-end tests that drive the app through AppRunner with text commands (tap, page, back,
 * rotate) and read a text dump of the screen after each step. In the dump, "#viewPager page n/3"
 * tells which home page shows: 0 chapters, 1 magazine products, 2 products not in the magazine.
 * Each using block starts a fresh run, a tablet unless phone is true. One test edits the shipped
 * elements.json and writes the saved text back in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Wellenor.Tests
{
	/// <summary>Moving around the app from the device program (an Italian device).</summary>
	public class NavigationTests
	{
		/// <summary>The knob of the bottom switch: at 0 on the chapters side, further right on the products side.</summary>
		static string Knob (string screen)
		{
			// The dump has one line per view, and the knob is expected two lines below the
			// Capitoli label.
			var lines = screen.Split ('\n');
			// If no line holds the label, FindIndex gives -1 and the dump's second line comes
			// back, so the StartsWith checks fail instead of throwing.
			int i = System.Array.FindIndex (lines, l => l.Contains ("TextView \"Capitoli\""));
			return lines [i + 2].Trim ();
		}

		[Fact]
		public void BottomSwitchMovesTheIndexBetweenChaptersAndProducts ()
		{
			using (var app = AppRunner.Start ()) {
				Assert.StartsWith ("View @0,0", Knob (app.Screen));
				app.Run ("tap \"Prodotti\"");
				Assert.Contains ("#viewPager page 1/3", app.Screen);
				// On the products side the knob sits at x 38.
				Assert.StartsWith ("View @38,0", Knob (app.Screen));
				app.Run ("tap \"Capitoli\"");
				Assert.Contains ("#viewPager page 0/3", app.Screen);
				Assert.StartsWith ("View @0,0", Knob (app.Screen));
				// The switch image between the texts toggles either way.
				app.Run ("tap SwitchView 1");
				Assert.Contains ("#viewPager page 1/3", app.Screen);
				app.Run ("tap SwitchView 1");
				Assert.Contains ("#viewPager page 0/3", app.Screen);
			}
		}

		[Fact]
		public void ProductsGridOpensProductsAndTheProductsNotInTheMagazine ()
		{
			using (var app = AppRunner.Start ()) {
				app.Run ("tap \"Prodotti\"");
				Assert.Contains ("ImageView #imageViewSingleProductBackground [drawable/thumb_sofa_aria]", app.Screen);
				Assert.Contains ("TextView #textViewTitleSingleProduct \"Aria sofa\"", app.Screen);
				app.Run ("tap recyclerView 1");
				Assert.Contains ("SingleProductView @0,0", app.Screen);
				Assert.Contains ("\"Nodo table\"", app.Screen);
				// Item 20, past the magazine products, opens the products not in the magazine on
				// home page 2.
				app.Run ("back", "tap recyclerView 20");
				Assert.Contains ("#viewPager page 2/3", app.Screen);
			}
		}

		[Fact]
		public void ProductsNotInTheMagazineByCategory ()
		{
			using (var app = AppRunner.Start ()) {
				app.Run ("tap \"Prodotti\"", "tap recyclerView 20");
				// The label of the page shown is large (28), the others small (18).
				Assert.Contains ("TextView \"Bagno\" @0,31 640x33", app.Screen);
				Assert.Contains ("TextView \"Cucina\" @0,37 640x21", app.Screen);
				Assert.Contains ("TextView \"Illuminazione\"", app.Screen);
				Assert.Contains ("#productsViewPager page 0/3", app.Screen);
				Assert.Contains ("\"Riva mirror\"", app.Screen);
				// Tapping a label turns the category pager to that category's page.
				app.Run ("tap \"Illuminazione\"");
				Assert.Contains ("#productsViewPager page 2/3", app.Screen);
				app.Run ("page productsViewPager 1");
				Assert.Contains ("\"Pino stool\"", app.Screen);
				// Paging the pager directly moves the large label as well.
				Assert.Contains ("TextView \"Cucina\" @0,31 640x33", app.Screen);
				Assert.Contains ("TextView \"Bagno\" @0,37 640x21", app.Screen);
				app.Run ("tap store_products_recycler 0");
				Assert.Contains ("SingleProductView @0,0", app.Screen);
				Assert.Contains ("\"Pino stool\"", app.Screen);
				// The last item leads back to the magazine products, where the index then stays.
				app.Run ("back", "tap store_products_recycler 2");
				Assert.Contains ("#viewPager page 1/3", app.Screen);
				// Opening a product and coming back keeps the index on page 1.
				app.Run ("tap recyclerView 0", "back");
				Assert.Contains ("#viewPager page 1/3", app.Screen);
			}
		}

		[Fact]
		public void SingleProductShowsItsPagesAndItsWebPage ()
		{
			using (var app = AppRunner.Start ()) {
				app.Run ("tap \"Prodotti\"", "tap recyclerView 0");
				Assert.Contains ("ImageView #imageViewSingleProductBackground [drawable/sofa_aria]", app.Screen);
				// The product lists its magazine page numbers as texts. Tapping one opens the
				// magazine on the chapter holding that page.
				Assert.Contains ("TextView \"2\"", app.Screen);
				Assert.Contains ("TextView \"3\"", app.Screen);
				app.Run ("tap linearLayoutInfoSingleProduct");
				Assert.Contains ("WebView url=http://magazine.example/products/sofa-aria", app.Screen);
				app.Run ("back", "tap \"3\"");
				Assert.Contains ("#magazineViewPager", app.Screen);
				Assert.Contains ("#textViewSliderNavigator \"Soggiorno\"", app.Screen);
			}
		}

		[Fact]
		public void DrawerListsChaptersAndProducts ()
		{
			using (var app = AppRunner.Start ()) {
				app.Run ("tap menuButton");
				Assert.Contains ("#menuFragmentLeftTextTitle \"Elenco capitoli\"", app.Screen);
				app.Run ("tap ndCloseButtonContainer");
				// Closing the drawer removes its tabs from the screen.
				Assert.DoesNotContain ("ndTab1", app.Screen);
				app.Run ("tap menuButton", "tap menuFragmentLeftRecyclerView 1");
				Assert.Contains ("#textViewSliderNavigator \"Cucina\"", app.Screen);
				// Choosing a chapter opens it and closes the drawer.
				Assert.DoesNotContain ("ndTab1", app.Screen);
				app.Run ("tap menuButton", "tap ndTab2");
				Assert.Contains ("#menuFragmentRightTextTitle \"Elenco prodotti\"", app.Screen);
				// The second tab replaces the chapters list.
				Assert.DoesNotContain ("menuFragmentLeftTextTitle", app.Screen);
				// Two columns: the second product of the first row heads the second half.
				app.Run ("tap menuFragmentRightRecyclerView 1");
				Assert.Contains ("#textViewTitleSingleProduct \"Lume stool\"", app.Screen);
				// A product opened over another shows the tablet's image.
				app.Run ("tap menuButton", "tap menuFragmentRightRecyclerView 0");
				Assert.Contains ("ImageView #imageViewSingleProductBackground [drawable/sofa_aria]", app.Screen);
				app.Run ("tap menuButton", "tap menuFragmentRightBottomTextContainer");
				// The bottom entry of the products list leads to the products not in the magazine.
				Assert.Contains ("#viewPager page 2/3", app.Screen);
			}
			using (var app = AppRunner.Start (phone: true)) {
				app.Run ("tap menuButton", "tap ndTab2", "tap menuFragmentRightRecyclerView 1", "tap menuButton", "tap menuFragmentRightRecyclerView 0");
				// The same steps on a phone give the phone image of the product.
				Assert.Contains ("ImageView #imageViewSingleProductBackground [drawable/sofa_aria_phone]", app.Screen);
			}
			// A magazine of 18 products: the second column starts at the tenth, and each is listed once.
			string config = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "Assets", "Config", "elements.json");
			string sample = File.ReadAllText (config);
			var json = JObject.Parse (sample);
			var products = (JArray)json ["Products"] ["magazine"];
			// Two removals from the magazine list leave the 18 products named above.
			products.Last.Remove ();
			products.Last.Remove ();
			File.WriteAllText (config, json.ToString ());
			try {
				using (var app = AppRunner.Start ()) {
					app.Run ("tap menuButton", "tap ndTab2");
					foreach (var p in products)
						Assert.Single (app.Screen.Split ('\n'), l => l.Contains ("#singleTextElementText \"" + p ["Title"] + "\""));
					app.Run ("tap menuFragmentRightRecyclerView 1");
					// Item 1, the top of the second column, is the tenth product: 18 split into
					// two columns of 9.
					Assert.Contains ("#textViewTitleSingleProduct \"Nodo shelf\"", app.Screen);
				}
			} finally {
				// Runs even when an assert fails, so other tests read the unchanged config.
				File.WriteAllText (config, sample);
			}
		}

		[Fact]
		public void LogoAndBackLeadHome ()
		{
			using (var app = AppRunner.Start ()) {
				app.Run ("tap \"Prodotti\"", "tap recyclerView 0", "tap \"2\"", "tap logoContainer");
				Assert.Contains ("#viewPager page 0/3", app.Screen);
				// The logo brings back home on the chapters page, with the knob reset to the left.
				Assert.StartsWith ("View @0,0", Knob (app.Screen));
				app.Run ("tap recycler_view 2", "back");
				// Back from a chapter opened at home returns home.
				Assert.Contains ("#viewPager page 0/3", app.Screen);
				app.Run ("back");
				// Back from home closes the app.
				Assert.Equal ("(no activity: the app is closed)", app.Screen);
			}
		}

		/// <summary>A product opened from the drawer over the magazine takes the place of the
		/// product shown before (one entry), and a page opened from it shows the new magazine.</summary>
		[Fact]
		public void SingleProductAndMagazineKeepOneEntryEach ()
		{
			using (var app = AppRunner.Start ()) {
				app.Run ("tap recycler_view 1", "tap menuButton", "tap ndTab2", "tap menuFragmentRightRecyclerView 0", "tap \"2\"");
				Assert.Contains ("#textViewSliderNavigator \"Soggiorno\"", app.Screen);
				// The new product takes the place of the earlier one, so back goes straight to the
				// magazine.
				app.Run ("tap menuButton", "tap menuFragmentRightRecyclerView 2", "back");
				Assert.Contains ("#magazineViewPager", app.Screen);
				app.Run ("back");
				// The magazine opened from the product has a single entry too, so one more back
				// reaches home.
				Assert.Contains ("#viewPager page 0/3", app.Screen);
			}
		}

		[Fact]
		public void RotationKeepsTheScreenAndTheDrawer ()
		{
			using (var app = AppRunner.Start ()) {
				app.Run ("tap recycler_view 1", "tap menuButton", "tap ndTab2", "rotate");
				// After the turn the tablet is in portrait and still shows the magazine with the
				// drawer on its products tab.
				Assert.StartsWith ("MainActivity (tablet portrait", app.Screen);
				Assert.Contains ("#magazineViewPager", app.Screen);
				Assert.Contains ("#menuFragmentRightTextTitle", app.Screen);
				Assert.DoesNotContain ("menuFragmentLeftTextTitle", app.Screen);
			}
			using (var app = AppRunner.Start (phone: true)) {
				app.Run ("tap \"Prodotti\"", "tap recyclerView 0", "rotate");
				// On a phone the open product survives the turn to landscape.
				Assert.StartsWith ("MainActivity (phone landscape", app.Screen);
				Assert.Contains ("#textViewTitleSingleProduct \"Aria sofa\"", app.Screen);
			}
		}
	}
}
