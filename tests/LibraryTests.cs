/*
 * Unit tests for the helper library: localization, stored properties, constants, SQL and colour
 * utilities, trees and file helpers. Some tests change state the whole process shares, such as
 * CurrentCulture, the AppLanguage property or the properties file path. They set it back before
 * they end, so the next test starts from the same point.
 */
using System;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;
using TaltaDex;
using TaltaDex.Helpers;
using TaltaDex_unused;
using Xunit;

namespace Wellenor.Tests
{
	public class LibraryTests
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so the host is set up before each test
		/// method.
		/// </summary>
		public LibraryTests () { TestHost.Init (); }

		[Fact]
		public void Localization_ReadsLanguageFilesFallsBackAndKeepsTheChoice ()
		{
			// Clears any stored language, so the first init goes by the current culture and not by
			// a choice an earlier test stored.
			SKProperties.SetValue ("AppLanguage", null);
			CultureInfo.CurrentCulture = new CultureInfo ("fr-FR");
			var loc = SKLocalization.initSharedInstance ("Lang/{0}.json", new [] { "it-IT", "en-US" }, "en-US");

			// fr-FR is not offered, so the default locale is used.
			Assert.Equal ("en-US", loc.currentLocale);
			Assert.Equal ("Contents", loc.localizedString ("menu.title"));

			// it_IT.json is missing: the language file it.json is read instead.
			Assert.True (loc.setLocale ("it-IT"));
			Assert.Equal ("Primo capitolo", loc.localizedString ("menu.chapters.first"));
			Assert.Equal ("menu.nothing", loc.localizedString ("menu.nothing"));
			Assert.Equal ("-", loc.localizedString ("menu.nothing", "-"));
			Assert.False (loc.setLocale ("de-DE"));
			Assert.Equal ("it-IT", loc.currentLocale);

			// A language match picks the offered locale; the choice is stored and wins at the next start.
			Assert.True (loc.setLocale ("en-GB"));
			// en-GB is not offered, but its language matches en-US. setLocale succeeds and stores
			// the offered locale, not the one asked for.
			Assert.Equal ("en-US", SKProperties.GetValue ("AppLanguage"));
			loc.setLocale ("it-IT");
			// The culture is still fr-FR, yet the new instance starts in it-IT because the stored
			// AppLanguage wins.
			Assert.Equal ("it-IT", SKLocalization.initSharedInstance ("Lang/{0}.json", new [] { "it-IT", "en-US" }, "en-US").currentLocale);
			// Restores the culture so later tests don't format numbers and dates the French way.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		}

		class Properties : SKProperties
		{
			/// <summary>
			/// Reaches the protected setXmlFilePath of SKProperties. It passes through a different
			/// path first, so the store ends on path after a change of path.
			/// </summary>
			public static void Reload (string path)
			{
				setXmlFilePath (path + ".other");
				setXmlFilePath (path);
			}
		}

		[Fact]
		public void Properties_SurviveSaveAndReload ()
		{
			var date = new DateTime (2024, 5, 6, 7, 8, 9);
			SKProperties.SetValue ("name", "Wellenor", "the app");
			SKProperties.SetInt ("count", 42);
			SKProperties.SetDate ("when", date);
			SKProperties.SetValue ("gone", "x");
			// Setting null removes the key, as the Null check after the reload shows.
			SKProperties.SetValue ("gone", null);
			Assert.True (SKProperties.SaveChanges ());

			string path = Path.Combine (SKCostants.DocumentsPath, "appProps.xml");
			Assert.True (File.Exists (path));
			Properties.Reload (path);

			Assert.Equal ("Wellenor", SKProperties.GetValue ("name"));
			Assert.Equal (42, SKProperties.GetInt ("count"));
			Assert.Equal (date, SKProperties.GetDate ("when"));
			Assert.Null (SKProperties.GetValue ("gone"));
			// "Wellenor" is not a number, so GetInt gives the supplied default 7.
			Assert.Equal (7, SKProperties.GetInt ("name", 7));

			// A truncated file is deleted, so the next call starts afresh.
			string broken = path + ".broken";
			File.WriteAllText (broken, "<DataSet><appDataTable");
			Properties.Reload (broken);
			Assert.Equal ("-", SKProperties.GetValue ("name", "-"));
			Assert.False (File.Exists (broken));
			Assert.True (SKProperties.SetValue ("name", "again"));
			Assert.Equal ("again", SKProperties.GetValue ("name"));
			// Points the store back at appProps.xml so later tests use the real file.
			Properties.Reload (path);
		}

		[Fact]
		public void Costants_ComeFromTheActivity ()
		{
			Assert.Equal ("com.wellenor.tests", SKCostants.AppName);
			Assert.Equal (SKCostants.GUID, SKProperties.GetValue ("AppGUID"));

			string dest = Path.Combine (SKCostants.CachePath, "it.json");
			Assert.True (SKCostants.copyFileFromResource ("Lang/it.json", dest));
			Assert.Contains ("Indice", File.ReadAllText (dest));
			// A resource that doesn't exist makes the copy return false.
			Assert.False (SKCostants.copyFileFromResource ("Lang/none.json", dest));
		}

		[Fact]
		public void Utils_SqlLiteralsAndReaderGetters ()
		{
			// Embedded quotes are doubled: l'uno becomes 'l''uno'.
			Assert.Equal ("'l''uno'", SKUtils.stringToQuotedSql ("l'uno"));
			Assert.Equal ("''", SKUtils.stringToQuotedSql (null));
			// With true as the second argument, null gives the SQL keyword null instead of an
			// empty literal.
			Assert.Equal ("null", SKUtils.stringToQuotedSql (null, true));
			Assert.Equal ("null", SKUtils.booleanToSql ((bool?)null));
			Assert.Equal ("1", SKUtils.booleanToSql (true));
			Assert.Equal ("3.5", SKUtils.doubleToSql (3.5));
			Assert.Equal ("'2024-05-06 07:08:09'", SKUtils.dateTimeToSQL (new DateTime (2024, 5, 6, 7, 8, 9)));
			CultureInfo.CurrentCulture = new CultureInfo ("nb-NO");
			string norwegian = SKUtils.dateTimeToSQL (new DateTime (2024, 5, 6, 7, 8, 9));
			// The culture is restored before the assert, so a failing assert can't leave nb-NO set
			// for other tests.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			Assert.Equal ("'2024-05-06 07:08:09'", norwegian);
			// Two seconds give 2000, the span in milliseconds, quoted.
			Assert.Equal ("'2000'", SKUtils.stringToSql (TimeSpan.FromSeconds (2)));
			Assert.Equal ("null", SKUtils.dateToSQL (null));
			// A comma decimal separator is accepted. Text that doesn't parse gives 0.
			Assert.Equal (3.5, SKUtils.stringToDouble ("3,5"));
			Assert.Equal (0, SKUtils.stringToDouble ("x"));

			using (var conn = new SqliteConnection ("Data Source=:memory:")) {
				conn.Open ();
				var cmd = conn.CreateCommand ();
				cmd.CommandText = "create table t (n integer, d datetime, b boolean, f real); insert into t values (5, '2024-05-06 07:08:09', null, 2.5)";
				cmd.ExecuteNonQuery ();
				cmd.CommandText = "select * from t";
				using (var rs = cmd.ExecuteReader ()) {
					Assert.True (rs.Read ());
					Assert.Equal (5, SKUtils.getDBInteger (rs, "n", -1));
					// A column the row lacks gives the default instead of throwing.
					Assert.Equal (-1, SKUtils.getDBInteger (rs, "missing", -1));
					Assert.Equal (5L, SKUtils.getDBLong (rs, "n", -1));
					Assert.Equal (2.5, SKUtils.getDBDouble (rs, "f", 0));
					Assert.Equal (new DateTime (2024, 5, 6, 7, 8, 9), SKUtils.getDBDate (rs, "d", null));
					// A stored NULL gives null even though the default is true.
					Assert.Null (SKUtils.getDBBoolean (rs, "b", (bool?)true));
				}
			}
		}

		[Fact]
		public void Utils_HashesColoursAndEmail ()
		{
			// With these arguments md5 comes back in upper-case hex and sha256 in lower case.
			Assert.Equal ("900150983CD24FB0D6963F7D28E17F72", SKUtils.md5 ("abc"));
			Assert.Equal ("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", SKUtils.sha256 ("abc", true));

			int r, g, b, a;
			// Three-digit form: each digit is doubled, and alpha defaults to 255.
			SKUtils.HexToRgba255 ("#abc", out r, out g, out b, out a);
			Assert.Equal (new [] { 0xaa, 0xbb, 0xcc, 255 }, new [] { r, g, b, a });
			// Eight digits read as RRGGBBAA, so the last pair, 80, is the alpha.
			SKUtils.HexToRgba255 ("11223380", out r, out g, out b, out a);
			Assert.Equal (new [] { 0x11, 0x22, 0x33, 0x80 }, new [] { r, g, b, a });
			// 0.2 scales each channel by 1.2: 0x64=100 becomes 120=0x78, 0x50=80 becomes 96=0x60,
			// 0x32=50 becomes 60=0x3C.
			Assert.Equal ("78603C", SKUtils.ChangeHexLuminosity ("#645032", 0.2f));
			// 200 doubled is 400, which is clamped to 255, so every channel becomes FF.
			Assert.Equal ("FFFFFF", SKUtils.ChangeHexLuminosity ("#C8C8C8", 1f));
			// A half mix rounds .5 up: red (255+0)/2=127.5 gives 0x80, green 128/2=64 gives 0x40,
			// blue 127.5 gives 0x80.
			Assert.Equal ("804080", SKUtils.mixHexColours ("#FF0000", "#0080FF", 0.5f));

			var color = SKRgbaColor.FromHexString ("#11223380");
			Assert.Equal ("#11223380", color.HexRepresentation ());
			Assert.Equal ("#112233", SKRgbaColor.FromArgbComponents (0x11, 0x22, 0x33, 255).HexRepresentation ());
			Assert.Equal (SKUtils.distanceBetweenHex ("#112233", "#FFFFFF"), color.DistanceFromColor (new SKRgbaColor ("FFFFFF")));
			// The colour carries alpha 80 yet is at distance 0 from the same RGB, so alpha does
			// not count in the distance.
			Assert.Equal (0, color.DistanceFromColor (new SKRgbaColor ("#112233")));

			Assert.True (SKUtils.isMailAddressValid ("anna.rossi@example.it"));
			Assert.False (SKUtils.isMailAddressValid ("anna.rossi@"));
			Assert.False (SKUtils.isMailAddressValid (null));
			Assert.Equal ("b", SKUtils.getLastUrlPart ("http://h/a/b/?x=1"));
		}

		[Fact]
		public void Trees_KeepLevelsPositionsAndOrder ()
		{
			var root = new SKTreeNode<string> ("root");
			var b = root.AddChild ("b");
			root.AddChildren ("c", "a");
			var leaf = new SKTreeNode<string> ("x", b);
			// Levels count from the root at 0, and x sits under b, which sits under the root.
			Assert.Equal (2, leaf.Level);
			// Children keep insertion order (b, c, a) until sorted, so c is at position 1.
			Assert.Equal (1, root [1].Position);
			Assert.True (root.Sort ());
			// Sort orders every level alphabetically. Flatten walks depth first, each parent
			// before its children.
			Assert.Equal (new [] { "root", "a", "b", "x", "c" }, root.Flatten ());
			// ToString puts two dashes per level before each value.
			Assert.Equal ("root\n--a\n--b\n----x\n--c", root.ToString ());
			Assert.Same (b, leaf.Parent);
			Assert.True (root.RemoveChild (b));
			Assert.False (root.RemoveChild (b));

			var menu = new SKCmsNode (1, "menu");
			var page = new SKCmsNode (2, "page");
			menu.addSubNode (page);
			// A null sub-node is ignored, so only page is listed.
			menu.addSubNode (null);
			Assert.Same (menu, page.ancestor);
			Assert.Single (menu.nodesArray);
		}

		[Fact]
		public void FSUtils_PathsAndAssetStreams ()
		{
			Assert.Equal ("a/b/c", SKFSUtils.AppendPathComponent ("a/b", "c"));
			Assert.Equal ("a/b/c", SKFSUtils.AppendPathComponent ("a/b/", "c"));
			// A null base gives an empty string, not "c".
			Assert.Equal ("", SKFSUtils.AppendPathComponent (null, "c"));
			Assert.Equal ("b", SKFSUtils.LastPathComponent ("a/b/"));
			Assert.Equal ("a/b", SKFSUtils.DirectoryComponent ("a/b/c.png"));
			// A path whose only separator is the leading slash comes back whole.
			Assert.Equal ("/file", SKFSUtils.DirectoryComponent ("/file"));
			Assert.Equal ("a/b", SKFSUtils.NormalizePath ("a\\b"));
			Assert.True (SKFSUtils.IsFileImage ("x/Logo.PNG"));
			Assert.False (SKFSUtils.IsFileImage ("x/logo"));
			Assert.True (SKFSUtils.IsFilePdf ("doc.pdf"));

			using (var reader = SKFSUtils.OpenStreamFromResource ("Lang\\en_US.json"))
				Assert.Contains ("Contents", reader.ReadToEnd ());
			string dest = Path.Combine (SKCostants.CachePath, "copy.json");
			Assert.True (SKFSUtils.CopyFileFromResource ("Lang/it.json", dest));
			// With false as the third argument, an existing destination is left alone and the call
			// returns false, so the Italian text stays.
			Assert.False (SKFSUtils.CopyFileFromResource ("Lang/en_US.json", dest, false));
			Assert.Contains ("Indice", File.ReadAllText (dest));
			Assert.True (SKFSUtils.CopyFileFromResource ("Lang/en_US.json", dest));
			Assert.Contains ("Contents", File.ReadAllText (dest));
			Assert.Equal (new FileInfo (dest).Length, SKFSUtils.GetFileSizeForFileAtPath (dest));
			Assert.True (SKFSUtils.DeleteFileAtPath (dest));
			Assert.False (SKFSUtils.FileExistsAtPath (dest));
		}
	}
}
