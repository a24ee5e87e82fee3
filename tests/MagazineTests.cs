using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Wellenor.Tests
{
	/// <summary>The app data folder and the page server's pages are shared, so these run alone.</summary>
	[CollectionDefinition ("Magazine", DisableParallelization = true)]
	public class MagazineCollection { }

	/// <summary>The magazine viewer as the device program runs it, pages from the page server.</summary>
	[Collection ("Magazine")]
	public class MagazineTests
	{
		const string Page = "[http://magazine-pages.example/rivista/it/hires/pdf_page_";

		[Fact]
		public void OpensAChapterAtItsFirstPageAndTurnsPages ()
		{
			using (var app = AppRunner.Start ()) {
				// Chapter 1 starts at printed page 1, magazine page 3: the spread 2-3 in landscape.
				app.Run ("tap recycler_view 0");
				app.WaitFor (s => s.Contains (Page + "003.jpg]"));
				Assert.Contains ("ViewPager #magazineViewPager page 1/8", app.Screen);
				Assert.Contains ("ImageView #scula " + Page + "002.jpg]", app.Screen);
				Assert.Contains ("ImageView #scuba " + Page + "003.jpg]", app.Screen);
				app.Run ("tap rightButton");
				app.WaitFor (s => s.Contains (Page + "004.jpg]"));
				Assert.Contains ("page 2/8", app.Screen);
				Assert.Contains ("#scula " + Page + "004.jpg]", app.Screen);
				app.Run ("page magazineViewPager 3");
				app.WaitFor (s => s.Contains (Page + "007.jpg]"));
				Assert.Contains ("#scuba " + Page + "007.jpg]", app.Screen);
				app.Run ("tap leftButton");
				Assert.Contains ("page 2/8", app.Screen);
				// Printed pages 1 to 12 are magazine pages 3 to 14: page 14 alone on the last spread.
				app.Run ("page magazineViewPager 99");
				app.WaitFor (s => s.Contains (Page + "014.jpg]"));
				Assert.Contains ("page 7/8", app.Screen);
				Assert.Contains ("ImageView #scula " + Page + "014.jpg]", app.Screen);
				// Back two spreads and on one: the spread 12-13, kept beside the pager's page, is still filled.
				app.Run ("page magazineViewPager 5", "tap rightButton");
				app.WaitFor (s => s.Contains (Page + "013.jpg]"));
				Assert.Contains ("#scula " + Page + "012.jpg]", app.Screen);
			}
			using (var app = AppRunner.Start (phone: true)) {
				app.Run ("tap recycler_view 0");
				app.WaitFor (s => s.Contains (Page + "003.jpg]"));
				Assert.Contains ("ViewPager #magazineViewPager page 2/14", app.Screen);
				Assert.Contains ("ImageView #scula " + Page + "003.jpg]", app.Screen);
				Assert.DoesNotContain ("#scuba", app.Screen);
				app.Run ("tap rightButton");
				app.WaitFor (s => s.Contains (Page + "004.jpg]"));
				Assert.Contains ("#scula " + Page + "004.jpg]", app.Screen);
			}
		}

		[Fact]
		public void APageChangeUpdatesTheNavigatorAndTheRibbon ()
		{
			using (var app = AppRunner.Start ()) {
				// Spread 4-5 is printed pages 2-3: chapter "Soggiorno", products of pages 2 and 3.
				app.Run ("tap recycler_view 0");
				app.WaitFor (s => s.Contains (Page + "003.jpg]"));
				app.Run ("tap rightButton", "wait 2500");
				Assert.Contains ("TextView #textViewSliderNavigator \"Soggiorno\"", app.Screen);
				// Page 4 of 14 on a 1152 px line: (4 - 1) / 14.
				Assert.Contains ("FrameLayout #framelayoutIndexLine @247,", app.Screen);
				Assert.Contains ("\"Scopri Aria sofa\"", app.Screen);
				Assert.Contains ("\"Scopri Nodo table\"", app.Screen);
				// Spread 8-9 (printed 6-7): the marker at (8 - 1) / 14 lies on the kitchen's segment (408 to 630 px).
				app.Run ("page magazineViewPager 4");
				Assert.Contains ("TextView #textViewSliderNavigator \"Cucina\"", app.Screen);
				Assert.Contains ("FrameLayout #framelayoutIndexLine @576,", app.Screen);
			}
			using (var app = AppRunner.Start (phone: true)) {
				app.Run ("tap recycler_view 0");
				Assert.Contains ("TextView \"SOGGIORNO\"", app.Screen);
				// Item 5 is magazine page 6, printed page 4: the kitchen.
				app.Run ("page magazineViewPager 5");
				Assert.Contains ("TextView \"CUCINA\"", app.Screen);
			}
		}

		[Fact]
		public void TheSliderPreviewsAPageAndJumpsToIt ()
		{
			using (var app = AppRunner.Start ()) {
				app.Run ("tap recycler_view 0", "down linearLayoutIndexContainer 600", "move linearLayoutIndexContainer 700");
				// 700 of 1152 px is magazine page 9, printed page 7.
				Assert.Contains ("ImageView #touchView [drawable/thumb_pdf_page_009]", app.Screen);
				Assert.Contains ("TextView #textViewSliderPreview \"Pagina 7\"", app.Screen);
				app.Run ("up linearLayoutIndexContainer 700");
				Assert.DoesNotContain ("touchView", app.Screen);
				Assert.Contains ("ViewPager #magazineViewPager page 4/8", app.Screen);
				Assert.Contains ("TextView #textViewSliderNavigator \"Cucina\"", app.Screen);
				// The right end is the last page, magazine page 14, printed page 12.
				app.Run ("down linearLayoutIndexContainer 1152");
				Assert.Contains ("ImageView #touchView [drawable/thumb_pdf_page_014]", app.Screen);
				Assert.Contains ("TextView #textViewSliderPreview \"Pagina 12\"", app.Screen);
				app.Run ("up linearLayoutIndexContainer 1152");
				Assert.Contains ("ViewPager #magazineViewPager page 7/8", app.Screen);
			}
		}

		[Fact]
		public void RibbonTabsShowAfterTheDelayAndOpenTheProduct ()
		{
			using (var app = AppRunner.Start ()) {
				app.Run ("tap recycler_view 0");
				app.WaitFor (s => s.Contains (Page + "003.jpg]"));
				app.Run ("tap rightButton");
				Assert.DoesNotContain ("Scopri", app.Screen);
				// Pages turned a second later: the tabs wait 2 seconds from the last turn.
				app.Run ("wait 1000", "tap leftButton", "tap rightButton", "wait 1200");
				Assert.DoesNotContain ("Scopri", app.Screen);
				app.Run ("wait 1500", "tap \"Scopri Nodo table\"");
				Assert.StartsWith ("WebViewActivity", app.Screen);
				Assert.Contains ("WebView url=http://magazine.example/products/table-nodo", app.Screen);
				// Back from the web page the spread 4-5 is still shown.
				app.Run ("back");
				app.WaitFor (s => s.Contains (Page + "005.jpg]"));
				Assert.Contains ("#scula " + Page + "004.jpg]", app.Screen);
			}
		}

		[Fact]
		public void BackFromAProductShowsTheMagazinePagesAgain ()
		{
			using (var app = AppRunner.Start ()) {
				// Chapter 2 starts at magazine page 6: the spread 6-7.
				app.Run ("tap recycler_view 1");
				app.WaitFor (s => s.Contains (Page + "007.jpg]"));
				app.Run ("tap menuButton", "tap ndTab2", "tap menuFragmentRightRecyclerView 0", "back");
				app.WaitFor (s => s.Contains (Page + "007.jpg]"));
				Assert.Contains ("ViewPager #magazineViewPager page 3/8", app.Screen);
				Assert.Contains ("#scula " + Page + "006.jpg]", app.Screen);
			}
		}

		[Fact]
		public void AMissingPageShowsTheErrorOnce ()
		{
			string page = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "pages", "rivista", "it", "hires", "pdf_page_012.jpg");
			File.Move (page, page + ".away");
			try {
				using (var app = AppRunner.Start ()) {
					// Chapter 4 starts at printed page 10, magazine page 12: the spread 12-13.
					app.Run ("tap recycler_view 3");
					app.WaitFor (s => s.Contains ("dialog ScInfoDialog"));
					app.WaitFor (s => s.Contains (Page + "013.jpg]"));
					Assert.Contains ("page 6/8", app.Screen);
					Assert.Single (Regex.Matches (app.Screen, "dialog ScInfoDialog"));
					Assert.Contains ("TextView \"Download non riuscito. Riprova.\"", app.Screen);
				}
			} finally {
				File.Move (page + ".away", page);
			}
		}
	}
}
