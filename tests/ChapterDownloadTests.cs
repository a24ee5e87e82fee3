/*
 * Drives the app with device commands to download and clear chapter pages, then checks two
 * results: the cells' download icons, parsed from the screen text, and the page images in the
 * app's disk cache, found by the page number inside each entry. Sessions start on a fresh install
 * unless keepData keeps the previous session's cache. One test stops the page server. Another
 * points http_proxy at a listener that never answers, to see failed and cancelled downloads.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

namespace Wellenor.Tests
{
	/// <summary>
	/// Chapter download and cache clearing from the chapter grid. "tap downloadContainer" taps the
	/// icon of the last cell shown: "Esterni" (printed pages 10 to 12, magazine pages 12 to 14) on a
	/// tablet; "tap downloadContainer n" that of cell n.
	/// </summary>
	public class ChapterDownloadTests
	{
		/// <summary>
		/// The disk cache inside the app data folder that AppRunner.Start deletes on a fresh
		/// install.
		/// </summary>
		static readonly string Cache = Path.Combine (Path.GetTempPath (), "android-host", "wellenor.droid", "cache", "picasso-cache");
		const string NotLoaded = "not_in_download";

		/// <summary>The page numbers whose images are in the app's disk cache, in order.</summary>
		static string CachedPages ()
		{
			if (!Directory.Exists (Cache)) return "";
			// An entry counts only when its ".0" file has a ".1" file beside it. Its page is the
			// number after "pdf_page_" in the .0 text, so "pdf_page_006" gives 6, and the result
			// reads like "6,7,8". A missing folder gives "".
			return string.Join (",", Directory.GetFiles (Cache, "*.0").Where (f => File.Exists (Path.ChangeExtension (f, ".1")))
				.Select (f => int.Parse (Regex.Match (File.ReadAllText (f), @"pdf_page_(\d+)").Groups [1].Value)).OrderBy (p => p));
		}

		/// <summary>
		/// An inclusive range in the same form: Pages (6, 8) gives "6,7,8", which is to - from + 1
		/// numbers.
		/// </summary>
		static string Pages (int from, int to) { return string.Join (",", Enumerable.Range (from, to - from + 1)); }

		/// <summary>The download icons of the cells shown: ok, not_in_download, or wheel while downloading.</summary>
		static string Icons (string screen)
		{
			// One item per cell, in screen order: the download_ drawable's suffix, or "wheel" for
			// a progress wheel, which has no group 1, as in
			// "not_in_download,wheel,not_in_download,not_in_download".
			return string.Join (",", Regex.Matches (screen, @"#imageDownload \[drawable/download_(\w+)\]|#progressWheel").Cast<Match> ()
				.Select (m => m.Groups [1].Success ? m.Groups [1].Value : "wheel"));
		}

		static string Cells (params string [] icons) { return string.Join (",", icons); }

		/// <summary>
		/// Done when no cell shows a wheel. This is also true on a screen with no cells.
		/// </summary>
		static bool Downloaded (string screen) { return !Icons (screen).Contains ("wheel"); }
		/// <summary>
		/// The info dialog ends a download of all pages, whether it succeeded or failed.
		/// </summary>
		static bool Alert (string screen) { return screen.Contains ("dialog ScInfoDialog"); }

		[Fact]
		public void DownloadThisChapterFetchesItsPagesWithProgressAndMarksTheCell ()
		{
			using (var app = AppRunner.Start ()) {
				// Cells count from 0, so cell 1 is the second cell, "Cucina".
				app.Run ("tap downloadContainer 1");
				Assert.Contains ("dialog ScAlertDialog", app.Screen);
				Assert.Contains ("TextView #button1 \"Scarica capitolo \"Cucina\"\"", app.Screen);
				Assert.Contains ("TextView #button2 \"Scarica tutto\"", app.Screen);
				app.Run ("tap button1");
				// Right after the tap, only cell 1 shows the wheel.
				Assert.Equal (Cells (NotLoaded, "wheel", NotLoaded, NotLoaded), Icons (app.Screen));
				app.WaitFor (Downloaded);
				Assert.Equal (Cells (NotLoaded, "ok", NotLoaded, NotLoaded), Icons (app.Screen));
				// Printed pages 4 to 6.
				Assert.Equal (Pages (6, 8), CachedPages ());
			}
		}

		[Fact]
		public void DownloadAllOnAPhoneFetchesEveryPageAndEndsWithTheInfoAlert ()
		{
			using (var app = AppRunner.Start (phone: true)) {
				// On a phone the download dialog is ScAlertDialogPhone. Its label sits in
				// button2Text, but the tap goes to button2.
				app.Run ("tap downloadContainer");
				Assert.Contains ("dialog ScAlertDialogPhone", app.Screen);
				Assert.Contains ("TextView #button2Text \"Scarica tutto\"", app.Screen);
				app.Run ("tap button2");
				app.WaitFor (Alert);
				Assert.Contains ("TextView \"Tutte le pagine sono state scaricate.\"", app.Screen);
				Assert.DoesNotContain (NotLoaded, Icons (app.Screen));
				// Every chapter was fetched: magazine pages 3 to 14.
				Assert.Equal (Pages (3, 14), CachedPages ());
			}
		}

		[Fact]
		public void OneFailedPageEndsDownloadAllInTheErrorAlert ()
		{
			// Page 4 (first chapter) is missing on the server; the chapters after it download.
			string page = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "pages", "rivista", "it", "hires", "pdf_page_004.jpg");
			// With the file moved away the server answers 404 for page 4. The finally block moves
			// it back for later tests.
			File.Move (page, page + ".away");
			try {
				using (var app = AppRunner.Start ()) {
					app.Run ("tap downloadContainer", "tap button2");
					app.WaitFor (Alert);
					Assert.Contains ("TextView \"Errore\"", app.Screen);
					Assert.Contains ("TextView \"Download non riuscito. Riprova.\"", app.Screen);
					// Only the first cell stays not loaded, because the other three chapters
					// finished despite the failure.
					Assert.Equal (Cells (NotLoaded, "ok", "ok", "ok"), Icons (app.Screen));
				}
			} finally {
				File.Move (page + ".away", page);
			}
		}

		[Fact]
		public void CachedChaptersShowDownloadedAndTheirPagesShowWithoutThePageServer ()
		{
			using (var app = AppRunner.Start ()) {
				app.Run ("tap downloadContainer", "tap button1");
				app.WaitFor (Downloaded);
			}
			// The cache is kept and the page server is stopped. Only Esterni, the last cell
			// downloaded in the first session, shows ok.
			using (var app = AppRunner.Start (keepData: true, pageServer: false)) {
				Assert.Equal (Cells (NotLoaded, NotLoaded, NotLoaded, "ok"), Icons (app.Screen));
				app.Run ("tap recycler_view 3");
				// The pages are shown by their URL on the magazine host. With no page server they
				// can only come from the cache.
				const string Page = "[http://magazine-pages.example/rivista/it/hires/pdf_page_";
				app.WaitFor (s => s.Contains (Page + "013.jpg]"));
				// Cell 3 shows magazine pages 12 and 13 side by side, and rightButton moves on to
				// page 14.
				Assert.Contains ("#scula " + Page + "012.jpg]", app.Screen);
				Assert.Contains ("#scuba " + Page + "013.jpg]", app.Screen);
				app.Run ("tap rightButton");
				app.WaitFor (s => s.Contains (Page + "014.jpg]"));
				Assert.Contains ("#scula " + Page + "014.jpg]", app.Screen);
				Assert.DoesNotContain ("dialog ScInfoDialog", app.Screen);
				// The grid shown again reads the cache anew.
				foreach (string f in Directory.GetFiles (Cache)) File.Delete (f);
				app.Run ("back");
				// With the cache folder emptied, going back shows every cell not loaded.
				Assert.Equal (Cells (NotLoaded, NotLoaded, NotLoaded, NotLoaded), Icons (app.Screen));
			}
		}

		[Fact]
		public void ClearThisChapterAndClearAllEmptyTheCacheAndTheCellsShowIt ()
		{
			using (var app = AppRunner.Start ()) {
				app.Run ("tap downloadContainer", "tap button2");
				app.WaitFor (Alert);
				app.Run ("tap closeButton", "tap downloadContainer");
				// A downloaded chapter's dialog offers clearing in place of downloading.
				Assert.Contains ("TextView #button1 \"Cancella capitolo \"Esterni\"\"", app.Screen);
				app.Run ("tap button1");
				Assert.Equal (Cells ("ok", "ok", "ok", NotLoaded), Icons (app.Screen));
				// Clearing Esterni removes pages 12 to 14, leaving 3 to 11.
				Assert.Equal (Pages (3, 11), CachedPages ());
				app.Run ("tap downloadContainer", "tap button1");
				app.WaitFor (Downloaded);
				app.Run ("tap downloadContainer");
				Assert.Contains ("TextView #button2 \"Cancella tutto\"", app.Screen);
				app.Run ("tap button2");
				Assert.Equal (Cells (NotLoaded, NotLoaded, NotLoaded, NotLoaded), Icons (app.Screen));
				Assert.Equal ("", CachedPages ());
			}
			// A download running while it is asked for again, or while another chapter is cleared,
			// goes on to its end; one cancelled by clearing all is over. Its page requests wait on
			// a server that answers none, until released closes them and they fail.
			using (var app = AppRunner.Start ()) {
				// This session loads cells 2 and 3, so the keepData session below starts with both
				// ok.
				app.Run ("tap downloadContainer 2", "tap button1");
				app.WaitFor (Downloaded);
				app.Run ("tap downloadContainer", "tap button1");
				app.WaitFor (Downloaded);
			}
			var held = new TcpListener (IPAddress.Loopback, 0);
			held.Start ();
			// On each poll, closes every pending connection so the held page requests fail, then
			// waits for the alert.
			Func<string, bool> released = s => { while (held.Pending ()) held.AcceptTcpClient ().Close (); return Alert (s); };
			string proxy = Environment.GetEnvironmentVariable ("http_proxy");
			// Accepts connections but never answers them. The previous proxy is restored in
			// finally.
			Environment.SetEnvironmentVariable ("http_proxy", "http://127.0.0.1:" + ((IPEndPoint)held.LocalEndpoint).Port);
			try {
				using (var app = AppRunner.Start (keepData: true)) {
					// Cucina is asked for twice, then Esterni is cleared while it downloads.
					app.Run ("tap downloadContainer 1", "tap button1", "tap downloadContainer 1", "tap button1", "tap downloadContainer", "tap button1");
					// Cell 1 is still downloading, cell 3 is cleared, and cell 2 is kept from the
					// previous session.
					Assert.Equal (Cells (NotLoaded, "wheel", "ok", NotLoaded), Icons (app.Screen));
					app.WaitFor (released);
					Assert.Contains ("TextView \"Download non riuscito. Riprova.\"", app.Screen);
					Assert.Equal (Cells (NotLoaded, NotLoaded, "ok", NotLoaded), Icons (app.Screen));
					// A new download of cell 1 is started, and clear all, chosen in cell 2's
					// dialog, cancels it.
					app.Run ("tap closeButton", "tap downloadContainer 1", "tap button1", "tap downloadContainer 2", "tap button2");
					// No wheel is left, though the cancelled download's requests are still held.
					Assert.Equal (Cells (NotLoaded, NotLoaded, NotLoaded, NotLoaded), Icons (app.Screen));
					app.Run ("tap downloadContainer 1", "tap button1");
					// Only the fresh download of cell 1 ends in the error alert.
					app.WaitFor (released);
					Assert.Contains ("TextView \"Download non riuscito. Riprova.\"", app.Screen);
				}
			} finally {
				held.Stop ();
				Environment.SetEnvironmentVariable ("http_proxy", proxy);
			}
		}

		[Fact]
		public void WithNoNetworkTheNoConnectionAlertShows ()
		{
			using (var app = AppRunner.Start ()) {
				// With the network off, a tap shows the no-connection info dialog and never the
				// download dialog.
				app.Run ("network off", "tap downloadContainer");
				Assert.Contains ("dialog ScInfoDialog", app.Screen);
				Assert.Contains ("TextView \"Nessuna connessione a internet.\"", app.Screen);
				Assert.DoesNotContain ("ScAlertDialog", app.Screen);
			}
		}
	}
}
