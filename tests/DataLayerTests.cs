/*
 * Drives the data layer the way an app would, on its own fresh SQLite databases: each test builds
 * requests, Send sets the method and user, the facade runs them, and the tests then check the rows
 * that come back. Two small actions are declared first so that the bootstrap test can point an
 * actions XML at them and see the facade run them in place of the default actions. Almost every
 * assertion depends on ids being assigned 1, 2, 3 in insert order on an empty table, so the order
 * of steps in each test matters. Several tests also reach past the facade to the DAO classes or to
 * raw SQL on the user's connection, for setup and for the custom queries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using TaltaDex;
using Xunit;

namespace Wellenor.Tests
{
	/// <summary>An app's own action named by an actions XML: it lists colours by name.</summary>
	public class ColorsByNameAction : Sk_colors_Action
	{
		/// <summary>
		/// Runs in place of the default colour action when an actions descriptor maps
		/// Sk_colors_Request to this class; every request, whatever its method, first gets its sort
		/// order replaced and then goes on to the base action.
		/// </summary>
		public override SKResponseInterface execute (SKRequestInterface request)
		{
			// Overwrites any order the caller set on the request's own options, so a getList
			// through this action comes back by name: Blue before Red.
			request.getSqlOptions ().sqlOrderBy = "[tb:sk_colors]pantone";
			return base.execute (request);
		}
	}

	/// <summary>An app's own action that answers a colour without a name with an error instead of inserting it.</summary>
	public class NamedColorsAction : Sk_colors_Action
	{
		/// <summary>
		/// Blocks only the unnamed case and passes everything else to the base action. For a delete
		/// or getList the item table's pantone is usually empty too, so those requests are answered
		/// with the same error.
		/// </summary>
		public override SKResponseInterface execute (SKRequestInterface request)
		{
			// The cast assumes the facade only routes Sk_colors_Request here; with any other
			// request type it throws instead of returning a response.
			if (!string.IsNullOrEmpty (((Sk_colors_Request)request).getItemTable ().pantone))
				return base.execute (request);
			// The error travels back in a fresh response and is not thrown, and the database is
			// never touched. Send would reject such a response, which is why the bootstrap test
			// calls the facade directly for this case.
			var resp = new Sk_colors_Response ();
			resp.addException (new ArgumentException ("A colour needs a name"));
			return resp;
		}
	}

	/// <summary>
	/// Each test builds its own app on a new folder through the base class, so no table or id
	/// counter is shared between tests.
	/// </summary>
	public class DataLayerTests : DataLayerTestBase
	{
		[Fact]
		public void Bootstrap_opens_the_cms_db_for_the_default_user_and_the_facade_dispatches_and_remaps ()
		{
			// The folder name makes the database name unique, which keeps this app's entry in the
			// shared registry apart from those of other tests.
			var dir = NewFolder ();
			var settings = new SKAppSettings { dbBasePath = dir, cmsDbName = Path.GetFileName (dir) + ".db" };
			// The inserts below go through SKAppSingletonBase.Instance while the getList uses the
			// returned app, so the test expects both to reach the same database.
			var app = SKAppSingletonBase.initSharedInstance (settings);
			// Initialising the shared instance alone has to create the database file, before any
			// table exists.
			Assert.True (File.Exists (Path.Combine (dir, settings.cmsDbName)));
			app.getUser ().conn.executeUpdate (Sk_colorsDAO.getTableCreateString ());

			foreach (var name in new [] { "Red", "Blue" }) {
				var req = new Sk_colors_Request ();
				req.getItemTable ().pantone = name;
				Send<Sk_colors_Response> (SKAppSingletonBase.Instance, req, SKRequestBase.insert);
			}
			// With no options set, the list is expected in insert order, which here is id order:
			// Red (1), then Blue (2).
			var byId = Send<Sk_colors_Response> (app, new Sk_colors_Request (), SKRequestBase.getList).getItemList ();
			Assert.Equal (new [] { "Red", "Blue" }, byId.Select (c => c.pantone));

			// The descriptor maps Sk_colors_Request to ColorsByNameAction; the class name carries
			// ", Wellenor.Tests" after a comma, the form a type is named together with its
			// assembly.
			settings.Actions = (SKActionsDescriptor)new XmlSerializer (typeof (SKActionsDescriptor)).Deserialize (new StringReader (
				"<actions><request><requestClass_name>Sk_colors_Request</requestClass_name>" +
				"<actionClass_path>Wellenor.Tests</actionClass_path><actionClass_name>ColorsByNameAction, Wellenor.Tests</actionClass_name></request></actions>"));
			// A second app built on the same settings opens the same database file, so it sees Red
			// and Blue; only the action used for the request differs.
			var remapped = new SKAppSingletonBase (settings);
			var byName = Send<Sk_colors_Response> (remapped, new Sk_colors_Request (), SKRequestBase.getList).getItemList ();
			Assert.Equal (new [] { "Blue", "Red" }, byName.Select (c => c.pantone));

			// The deserialized descriptor is edited in place. Only apps built after this line can
			// see the new mapping, so the next app has to be created after the edit.
			settings.Actions.Request [0].ActionClass_name = "NamedColorsAction, Wellenor.Tests";
			var reporting = new SKAppSingletonBase (settings);
			// With the error list on, the facade keeps the response's exceptions as well, and
			// popErrorList hands them over.
			reporting.GetFacade ().EnableErrorList = true;
			var unnamed = new Sk_colors_Request ();
			// Method and user are set by hand instead of through Send, because Send asserts that
			// the response carries no exceptions.
			unnamed.setMethod (SKRequestBase.insert);
			unnamed.setUser (reporting.getUser ());
			// Single also proves that exactly one exception came back, so the base insert never
			// ran after the check failed.
			Assert.Equal ("A colour needs a name", reporting.GetFacade ().execute (unnamed).getExceptions ().Single ().Message);
			Assert.Equal (new [] { "A colour needs a name" }, reporting.GetFacade ().popErrorList ().Select (e => e.Message));
		}

		/// <summary>
		/// Insert, bulk append, filtered list, update, get, delete, bulk reload and check for
		/// colours, all through the facade.
		/// </summary>
		[Fact]
		public void Sk_colors_crud_through_the_facade ()
		{
			var app = NewApp (Sk_colorsDAO.getTableCreateString ());
			var req = new Sk_colors_Request ();
			req.getItemTable ().pantone = "Teal";
			req.getItemTable ().hex = "008080";
			req.getItemTable ().green = 128;
			req.getItemTable ().blue = 128;
			// On the empty table the insert is expected to give the row id 1 and write that id
			// back into the response's item.
			Assert.Equal (1, Send<Sk_colors_Response> (app, req, SKRequestBase.insert).getItemTable ().id);

			// Black takes id 2 and O'Range id 3. The apostrophe checks that a quote inside a value
			// survives a bulk write.
			var bulk = new Sk_colors_Request ();
			bulk.setItemList (new List<Sk_colors> { new Sk_colors { pantone = "Black" }, new Sk_colors { pantone = "O'Range", red = 255 } });
			Send<Sk_colors_Response> (app, bulk, SKRequestBase.fastAppend);
			var list = new Sk_colors_Request ();
			// Filters start with "and" and name the table through [tb:...]. Teal matches blue =
			// 128 and O'Range matches red = 255, while Black has neither set. Sorted descending,
			// "Teal" comes before "O'Range" because T sorts after O.
			list.setSqlOptions (Options ("and [tb:sk_colors]red = 255 or [tb:sk_colors]blue = 128", "[tb:sk_colors]pantone desc"));
			Assert.Equal (new [] { "Teal:1", "O'Range:3" }, Send<Sk_colors_Response> (app, list, SKRequestBase.getList).getItemList ().Select (c => c.pantone + ":" + c.id));

			var upd = new Sk_colors_Request ();
			// The update finds its row through the id of the item, here id 2, which is Black.
			// getSqlResult reports one affected row.
			upd.setItemTable (new Sk_colors { id = 2, pantone = "Jet", hex = "343434" });
			Assert.Equal (1, Send<Sk_colors_Response> (app, upd, SKRequestBase.update).getSqlResult ());
			var get = new Sk_colors_Request ();
			// A getItem by key has to return the hex value written by the update, not Black's
			// original empty one.
			get.setPkey (new Sk_colors_pkey (2));
			Assert.Equal ("343434", Send<Sk_colors_Response> (app, get, SKRequestBase.getItem).getItemTable ().hex);
			// The delete reuses the update request, and so deletes id 2 through the same item.
			Assert.Equal (1, Send<Sk_colors_Response> (app, upd, SKRequestBase.delete).getSqlResult ());

			var reload = new Sk_colors_Request ();
			// The item's own id of 9 is not kept. After fastInsert the only row is White with id
			// 1, so the test expects fastInsert to clear Teal and O'Range and restart the ids.
			reload.setItemList (new List<Sk_colors> { new Sk_colors { id = 9, pantone = "White" } });
			Send<Sk_colors_Response> (app, reload, SKRequestBase.fastInsert);
			Assert.Equal (new [] { "White:1" }, Send<Sk_colors_Response> (app, new Sk_colors_Request (), SKRequestBase.getList).getItemList ().Select (c => c.pantone + ":" + c.id));
			var check = new Sk_colors_Request ();
			// Assert.Same asks for the very form object of the request back, not an equal copy.
			Assert.Same (check.getForm (), Send<Sk_colors_Response> (app, check, SKRequestBase.check).getForm ());
		}

		/// <summary>
		/// Runs the Shlcli round trip under it-IT, whose decimal separator is a comma, so that
		/// real-valued keys and dates must read and write the same way under that culture.
		/// </summary>
		[Fact]
		public void Shlcli_crud_through_the_facade_on_an_italian_device ()
		{
			var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo ("it-IT");
			try {
				ShlcliCrud ();
			} finally {
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		/// <summary>
		/// The key of Shlcli has three parts, cliente and the two coordinates, so two rows may
		/// share a cliente number.
		/// </summary>
		void ShlcliCrud ()
		{
			var app = NewApp (ShlcliDAO.getTableCreateString ());
			var req = new Shlcli_Request ();
			// geocor_x and geocor_y have fractional parts, which is exactly what it-IT would print
			// with a comma.
			req.setItemTable (new Shlcli { cliente = 7, rag_soc = "Bar Sport", geocor_x = 45.4642, geocor_y = 9.19, verificato = 1, ultimo_agg = new DateTime (2024, 3, 1) });
			Send<Shlcli_Response> (app, req, SKRequestBase.insert);
			var other = new Shlcli_Request ();
			// A second row with the same cliente but other coordinates must insert without error,
			// because its key differs.
			other.setItemTable (new Shlcli { cliente = 7, rag_soc = "Bar Sport 2", geocor_x = 41.9, geocor_y = 12.5 });
			Send<Shlcli_Response> (app, other, SKRequestBase.insert);

			var get = new Shlcli_Request ();
			// The exact doubles select the first row. Any rounding or culture change in how the
			// key is written would match no row at all.
			get.setPkey (new Shlcli_pkey (7, 45.4642, 9.19));
			var item = Send<Shlcli_Response> (app, get, SKRequestBase.getItem).getItemTable ();
			Assert.Equal ("Bar Sport", item.rag_soc);
			// Checks that the date value read back equals the one inserted.
			Assert.Equal (new DateTime (2024, 3, 1), item.ultimo_agg);

			// The update reuses the item just read, so its key parts come from the database values
			// and not from new literals.
			item.localita = "Milano";
			var upd = new Shlcli_Request ();
			upd.setItemTable (item);
			Assert.Equal (1, Send<Shlcli_Response> (app, upd, SKRequestBase.update).getSqlResult ());
			// Deleting through the same item has to remove only the first row. The filter on
			// cliente 7 then finds the second row alone.
			Assert.Equal (1, Send<Shlcli_Response> (app, upd, SKRequestBase.delete).getSqlResult ());
			var list = new Shlcli_Request ();
			list.setSqlOptions (Options ("and [tb:shlcli]cliente = 7"));
			Assert.Equal (new [] { "Bar Sport 2" }, Send<Shlcli_Response> (app, list, SKRequestBase.getList).getItemList ().Select (c => c.rag_soc));
		}

		/// <summary>
		/// Builds an active page that started yesterday and ends daysToEnd days from today, so a
		/// negative daysToEnd gives a page whose end date has already passed.
		/// </summary>
		static Cms_page Page (string title, int menu, string searchKey, int sortby = 0, bool sticky = false, int daysToEnd = 30, int partner = 0)
		{
			return new Cms_page { title = title, id_cms_menu = menu, active = true, sticky = sticky, sortby = sortby, search_key = searchKey,
				date_start = DateTime.Today.AddDays (-1), date_end = DateTime.Today.AddDays (daysToEnd), id_com_partner = partner };
		}

		[Fact]
		public void Cms_pages_crud_and_translated_menu_and_search_reads ()
		{
			// Pages, partners and Shlcli rows share one database so that a page read can bring in
			// its partner and that partner's position.
			var app = NewApp (Cms_pageDAO.getTableCreateString (), Com_partnerDAO.getTableCreateString (), ShlcliDAO.getTableCreateString ());
			var conn = app.getUser ().conn;
			// Partner 3 and the Shlcli row with cliente 3 are what the Derby page links to through
			// id_com_partner = 3.
			Com_partnerDAO.insert (conn, new Com_partner { id = 3, name = "Bar Sport", city = "Milano", customer = true });
			ShlcliDAO.insert (conn, new Shlcli { cliente = 3, geocor_x = 45.5, geocor_y = 9.25 });

			// Inserted in this order, the pages become Derby 1, Old 2 (ended three days ago),
			// First 3 (sticky, sortby 9), Match 4 and Other menu 5; only the last one is on menu
			// 6.
			var pages = new [] { Page ("Derby", 5, "news sport derby", 2, partner: 3), Page ("Old", 5, "news", daysToEnd: -3),
				Page ("First", 5, "news sport", 9, sticky: true), Page ("Match", 5, "sport"), Page ("Other menu", 6, "sport") };
			foreach (var page in pages) {
				var ins = new Cms_page_Request ();
				ins.setItemTable (page);
				Send<Cms_page_Response> (app, ins, SKRequestBase.insert);
			}
			// The inserts never set lang_id, so raw SQL sets it afterwards: page 3 gets an empty
			// string, page 4 'en' and every other page 'it'.
			conn.executeUpdate ("update cms_page set lang_id = case id when 3 then '' when 4 then 'en' else 'it' end");
			// Each insert writes the new id back into the very object that was passed in, so the
			// array now holds ids 1 to 5.
			Assert.Equal (new [] { 1, 2, 3, 4, 5 }, pages.Select (p => p.id));

			var get = new Cms_page_Request ();
			get.setPkey (new Cms_page_pkey (1));
			var derby = Send<Cms_page_Response> (app, get, SKRequestBase.getItem).getItemTable ();
			Assert.Equal ("Derby", derby.title);
			// getItem is expected to fill com_partner from partner 3, and to take the position
			// from the Shlcli row whose cliente matches, which is why geocor_y is 9.25.
			Assert.Equal ("Bar Sport", derby.com_partner.name);
			Assert.Equal ("Milano", derby.com_partner.city);
			Assert.True (derby.com_partner.customer);
			Assert.True (derby.hasValidPosition);
			Assert.Equal (9.25, derby.geocor_y);
			// Page 4 has lang_id 'en', so asking for it in 'it' is expected to give an item with
			// no title rather than an error.
			Assert.Null (Send<Cms_page_Response> (app, Cms_page_Request.initForGetTranslatedItem (null, new Cms_page_pkey (4), "it"), Cms_page_Request.getTranslatedItem).getItemTable ().title);
			Assert.Equal ("Match", Send<Cms_page_Response> (app, Cms_page_Request.initForGetTranslatedItem (null, new Cms_page_pkey (4), "en"), Cms_page_Request.getTranslatedItem).getItemTable ().title);

			// Asked for in 'en', the list holds page 4, whose lang_id is 'en', and also page 3,
			// whose lang_id is empty.
			var translated = Send<Cms_page_Response> (app, Cms_page_Request.initForGetTranslatedList (null, "en"), Cms_page_Request.getTranslatedList).getItemList ();
			Assert.Equal (new [] { "First", "Match" }, translated.Select (p => p.title));
			// Of the four pages on menu 5, Match ('en') and Old (its end date has passed) are not
			// expected. First, with an empty lang_id, is expected before Derby.
			var menu = Send<Cms_page_Response> (app, Cms_page_Request.initForPagesForMenuItem (null, new Cms_menu { id = 5 }, true, false, "it"), Cms_page_Request.getPagesForMenuItem).getItemList ();
			Assert.Equal (new [] { "First", "Derby" }, menu.Select (p => p.title));
			// The key list mixes case and has a blank entry. The expected result is Derby then
			// First, an order that differs from the menu read above.
			var search = Send<Cms_page_Response> (app, Cms_page_Request.initForgetPagesForSearch (null, new List<string> { "SPORT", " ", "news" }, "news", "it"), Cms_page_Request.getPagesForSearch).getItemList ();
			Assert.Equal (new [] { "Derby", "First" }, search.Select (p => p.title));

			// The apostrophe checks that an update keeps a quote inside a title. The getItem below
			// reuses the first get request to read it back.
			derby.title = "Derby d'Italia";
			var upd = new Cms_page_Request ();
			upd.setItemTable (derby);
			Assert.Equal (1, Send<Cms_page_Response> (app, upd, SKRequestBase.update).getSqlResult ());
			Assert.Equal ("Derby d'Italia", Send<Cms_page_Response> (app, get, SKRequestBase.getItem).getItemTable ().title);
			Assert.Equal (1, Send<Cms_page_Response> (app, upd, SKRequestBase.delete).getSqlResult ());

			// fastInsert starts the table over, so A gets id 1 even though ids up to 5 were used
			// before; the fastAppend that follows gives B id 2 and C id 3.
			var reload = new Cms_page_Request ();
			reload.setItemList (new List<Cms_page> { Page ("A", 1, "") });
			Send<Cms_page_Response> (app, reload, SKRequestBase.fastInsert);
			var append = new Cms_page_Request ();
			append.setItemList (new List<Cms_page> { Page ("B", 1, ""), Page ("C", 1, "") });
			Send<Cms_page_Response> (app, append, SKRequestBase.fastAppend);
			var all = new Cms_page_Request ();
			// Sorting by title descending on menu 1 gives C:3, B:2, A:1.
			all.setSqlOptions (Options ("and [tb:cms_page]id_cms_menu = 1", "[tb:cms_page]title desc"));
			Assert.Equal (new [] { "C:3", "B:2", "A:1" }, Send<Cms_page_Response> (app, all, SKRequestBase.getList).getItemList ().Select (p => p.title + ":" + p.id));
			// The [fd:...] form for a field, with or without a [tb:...] before it, must be
			// accepted in both the filter and the order. Excluding B and sorting by ascending
			// title leaves A then C.
			all.setSqlOptions (Options ("and [tb:cms_page][fd:id_cms_menu] = 1 and [fd:title] != 'B'", "[tb:cms_page][fd:title]"));
			Assert.Equal (new [] { "A", "C" }, Send<Cms_page_Response> (app, all, SKRequestBase.getList).getItemList ().Select (p => p.title));
		}

		[Fact]
		public void Cms_menus_tree_translations_and_applications ()
		{
			// Menus, their translations and their applications share one database, so a menu read
			// can bring in the title of its application.
			var app = NewApp (Cms_menuDAO.getTableCreateString (), Cms_menu_translationDAO.getTableCreateString (), Cms_menu_applicationDAO.getTableCreateString ());
			var conn = app.getUser ().conn;
			// Being the first row, the Shop application gets id 1, which Drinks refers to through
			// application_id.
			Cms_menu_applicationDAO.insertAll (conn, new List<Cms_menu_application> { new Cms_menu_application { title = "Shop", code = "SHOP", enabled = true } });
			// The ids become Drinks 1, Beer 2, Home 3 and Orphan 4. Drinks hangs under Home
			// (level_up 3) and Beer under Drinks (level_up 1); Home has level_up 0, and Orphan
			// points to id 99, which does not exist.
			Cms_menuDAO.insertAll (conn, new List<Cms_menu> {
				new Cms_menu ("Drinks", "") { level_up = 3, level_order = 2, application_id = 1, lang_id = "it" },
				new Cms_menu ("Beer", "") { level_up = 1, lang_id = "it" },
				new Cms_menu ("Home", "") { level_up = 0, level_order = 1, lang_id = "it" },
				new Cms_menu ("Orphan", "") { level_up = 99, lang_id = "it" } });

			var menus = Cms_menuDAO.getList (conn, Options ());
			// The list read has to fill application_title for Drinks from application 1.
			Assert.Equal ("Shop", menus [0].application_title);
			var tree = Cms_menu.CreateTreeFromList (menus);
			// The list still holds four menus after the tree is built from it.
			Assert.Equal (4, menus.Count);
			// At the top of the tree are Home, with level_up 0, and Orphan, whose parent id 99
			// does not exist.
			Assert.Equal (new [] { "Home", "Orphan" }, tree.Children.Select (n => n.Value.title));
			// Following the first child at each step runs Home, Drinks, Beer; Level is 3 for Beer,
			// three steps below the tree root.
			Assert.Equal ("Beer", tree [0] [0] [0].Value.title);
			Assert.Equal (3, tree [0] [0] [0].Level);

			var ins = new Cms_menu_translation_Request ();
			ins.setItemTable (new Cms_menu_translation { cms_menu_id = 1, lang_id = "en", title = "Drinks (en)" });
			// Being the first translation, it gets id 1, and that id is written back into the
			// request's item, which the delete below relies on.
			Assert.Equal (1, Send<Cms_menu_translation_Response> (app, ins, SKRequestBase.insert).getItemTable ().id);
			var append = new Cms_menu_translation_Request ();
			append.setItemList (new List<Cms_menu_translation> { new Cms_menu_translation { cms_menu_id = 2, lang_id = "en", title = "Beer" } });
			Send<Cms_menu_translation_Response> (app, append, SKRequestBase.fastAppend);
			var get = new Cms_menu_translation_Request ();
			get.setPkey (new Cms_menu_translation_pkey (2));
			// The getItem result is edited and sent again, so the update carries every field that
			// was read.
			var beer = Send<Cms_menu_translation_Response> (app, get, SKRequestBase.getItem).getItemTable ();
			beer.title = "Beers";
			var upd = new Cms_menu_translation_Request ();
			upd.setItemTable (beer);
			Assert.Equal (1, Send<Cms_menu_translation_Response> (app, upd, SKRequestBase.update).getSqlResult ());
			// In 'en', a translated title replaces the menu's own title (menus 1 and 2), and menus
			// with no translation keep theirs; the order is that of the menu ids.
			Assert.Equal (new [] { "Drinks (en)", "Beers", "Home", "Orphan" }, Cms_menuDAO.getTranslatedList (conn, Options (), "en").Select (m => m.title));

			// The delete reuses the insert request, whose item got id 1 back, so only the Drinks
			// translation goes.
			Assert.Equal (1, Send<Cms_menu_translation_Response> (app, ins, SKRequestBase.delete).getSqlResult ());
			var list = new Cms_menu_translation_Request ();
			list.setSqlOptions (Options ("and [tb:cms_menu_translation]lang_id = 'en'"));
			Assert.Equal (new [] { "Beers" }, Send<Cms_menu_translation_Response> (app, list, SKRequestBase.getList).getItemList ().Select (t => t.title));
			// fastInsert with an empty list is expected to leave the table empty rather than to do
			// nothing.
			var reload = new Cms_menu_translation_Request ();
			reload.setItemList (new List<Cms_menu_translation> ());
			Send<Cms_menu_translation_Response> (app, reload, SKRequestBase.fastInsert);
			Assert.Empty (Send<Cms_menu_translation_Response> (app, new Cms_menu_translation_Request (), SKRequestBase.getList).getItemList ());

			// The application row was written by the DAO directly, so this read-back also checks
			// how the enabled flag is stored.
			var application = Cms_menu_applicationDAO.getItem (conn, new Cms_menu_application_pkey (1));
			Assert.Equal ("SHOP", application.code);
			Assert.True (application.enabled);
			Assert.Single (Cms_menu_applicationDAO.getList (conn, Options ("and [tb:cms_menu_application]code = 'SHOP'")));
		}

		[Fact]
		public void Page_templates_and_their_translations ()
		{
			var app = NewApp (Cms_page_templateDAO.getTableCreateString (), Cms_page_template_translationDAO.getTableCreateString ());
			// Article gets id 1 and Gallery id 2, each with its title in upper case as its code.
			foreach (var title in new [] { "Article", "Gallery" }) {
				var ins = new Cms_page_template_Request ();
				ins.setItemTable (new Cms_page_template { title = title, code = title.ToUpper (), html_template = "<p>" + title + "</p>", lang_id = "it", event_enable = true });
				Send<Cms_page_template_Response> (app, ins, SKRequestBase.insert);
			}
			var tr = new Cms_page_template_translation_Request ();
			// Only template 2 gets an 'en' translation; template 1 stays untranslated.
			tr.setItemTable (new Cms_page_template_translation { cms_page_template_id = 2, lang_id = "en", title = "Photos", html_template = "<p>Photos</p>" });
			Assert.Equal (1, Send<Cms_page_template_translation_Response> (app, tr, SKRequestBase.insert).getItemTable ().id);

			// The language for a translated read comes from the request's lang_id, not from the
			// key.
			var get = new Cms_page_template_Request { lang_id = "en" };
			get.setPkey (new Cms_page_template_pkey (2));
			var gallery = Send<Cms_page_template_Response> (app, get, Cms_page_template_Request.getTranslatedItem).getItemTable ();
			// The translation supplies title, html and lang_id, while code still comes from the
			// template row itself.
			Assert.Equal (new [] { "Photos", "<p>Photos</p>", "en", "GALLERY" }, new [] { gallery.title, gallery.html_template, gallery.lang_id, gallery.code });
			get.setPkey (new Cms_page_template_pkey (1));
			// With no 'en' translation, template 1 is expected to keep its own title.
			Assert.Equal ("Article", Send<Cms_page_template_Response> (app, get, Cms_page_template_Request.getTranslatedItem).getItemTable ().title);
			// The same request sent as a plain getItem reads the template row itself, with
			// event_enable as it was stored.
			var plain = Send<Cms_page_template_Response> (app, get, SKRequestBase.getItem).getItemTable ();
			Assert.True (plain.event_enable);

			plain.title = "News";
			var upd = new Cms_page_template_Request ();
			upd.setItemTable (plain);
			Assert.Equal (1, Send<Cms_page_template_Response> (app, upd, SKRequestBase.update).getSqlResult ());
			// The delete uses the item that was just updated, so template 1 goes and Gallery 2
			// stays.
			Assert.Equal (1, Send<Cms_page_template_Response> (app, upd, SKRequestBase.delete).getSqlResult ());
			var append = new Cms_page_template_Request ();
			append.setItemList (new List<Cms_page_template> { new Cms_page_template { title = "Map" } });
			// Map takes id 3, one past the highest id used, even though id 1 is free after the
			// delete.
			Send<Cms_page_template_Response> (app, append, SKRequestBase.fastAppend);
			var list = new Cms_page_template_Request ();
			list.setSqlOptions (Options ("", "[tb:cms_page_template]title"));
			// Sorted by title: Gallery:2, then Map:3.
			Assert.Equal (new [] { "Gallery:2", "Map:3" }, Send<Cms_page_template_Response> (app, list, SKRequestBase.getList).getItemList ().Select (t => t.title + ":" + t.id));

			// The insert request is reused for a getList without any options set; Single checks
			// that the table holds exactly the one translation.
			var translation = Send<Cms_page_template_translation_Response> (app, tr, SKRequestBase.getList).getItemList ().Single ();
			translation.title = "Pictures";
			var trUpd = new Cms_page_template_translation_Request ();
			trUpd.setItemTable (translation);
			Assert.Equal (1, Send<Cms_page_template_translation_Response> (app, trUpd, SKRequestBase.update).getSqlResult ());
			var trGet = new Cms_page_template_translation_Request ();
			trGet.setPkey (new Cms_page_template_translation_pkey (1));
			Assert.Equal ("Pictures", Send<Cms_page_template_translation_Response> (app, trGet, SKRequestBase.getItem).getItemTable ().title);
			// This fastInsert replaces the table's contents, so its one row, for template 3 in
			// 'de', is expected at id 1; that is why trGet with key 1 now reads it.
			var trReload = new Cms_page_template_translation_Request ();
			trReload.setItemList (new List<Cms_page_template_translation> { new Cms_page_template_translation { cms_page_template_id = 3, lang_id = "de", title = "Karte" } });
			Send<Cms_page_template_translation_Response> (app, trReload, SKRequestBase.fastInsert);
			var karte = Send<Cms_page_template_translation_Response> (app, trGet, SKRequestBase.getItem).getItemTable ();
			Assert.Equal ("Karte", karte.title);
			// The item just read is put on the get request, which then deletes it with the same
			// id.
			trGet.setItemTable (karte);
			Assert.Equal (1, Send<Cms_page_template_translation_Response> (app, trGet, SKRequestBase.delete).getSqlResult ());
		}

		[Fact]
		public void Cms_config_crud_through_the_facade ()
		{
			var app = NewApp (Cms_configDAO.getTableCreateString ());
			// The config key is a string, and the second one holds an apostrophe, so both the key
			// lookup and the filter have to quote it correctly.
			foreach (var company in new [] { "public", "o'hara" }) {
				var ins = new Cms_config_Request ();
				ins.setItemTable (new Cms_config { company_id = company, default_lang = "it", contact_email_template_id = 4, res_path = "/res/" + company });
				Send<Cms_config_Response> (app, ins, SKRequestBase.insert);
			}
			var get = new Cms_config_Request ();
			// A string key picks one row out of the two; the request's item values must come back
			// unchanged.
			get.setPkey (new Cms_config_pkey ("o'hara"));
			var config = Send<Cms_config_Response> (app, get, SKRequestBase.getItem).getItemTable ();
			Assert.Equal ("/res/o'hara", config.res_path);
			Assert.Equal (4, config.contact_email_template_id);

			config.default_lang = "en";
			var upd = new Cms_config_Request ();
			upd.setItemTable (config);
			Assert.Equal (1, Send<Cms_config_Response> (app, upd, SKRequestBase.update).getSqlResult ());
			var list = new Cms_config_Request ();
			// After the update, only the config whose key has the apostrophe has default_lang
			// 'en'.
			list.setSqlOptions (Options ("and [tb:cms_config]default_lang = 'en'"));
			Assert.Equal (new [] { "o'hara" }, Send<Cms_config_Response> (app, list, SKRequestBase.getList).getItemList ().Select (c => c.company_id));
			Assert.Equal (1, Send<Cms_config_Response> (app, upd, SKRequestBase.delete).getSqlResult ());
			// Deleting through the updated item leaves only the "public" config.
			Assert.Equal (new [] { "public" }, Send<Cms_config_Response> (app, new Cms_config_Request (), SKRequestBase.getList).getItemList ().Select (c => c.company_id));
			var check = new Cms_config_Request ();
			// Assert.Same asks for the very form object of the request back, not an equal copy.
			Assert.Same (check.getForm (), Send<Cms_config_Response> (app, check, SKRequestBase.check).getForm ());
		}

		/// <summary>
		/// Builds an event that starts startDay days from today and ends two days later, with its
		/// subtitle made from its title plus " live".
		/// </summary>
		static Com_partner_event_mobile Event (string title, string group, int startDay, bool sticky = false, string image = null, double latitude = 0)
		{
			return new Com_partner_event_mobile { title = title, subtitle = title + " live", cate01 = group, sticky = sticky, image_1 = image, latitude = latitude,
				date_start = DateTime.Today.AddDays (startDay), date_end = DateTime.Today.AddDays (startDay + 2) };
		}

		[Fact]
		public void Partner_events_queries_and_event_category_names ()
		{
			var app = NewApp (Com_partner_event_mobileDAO.getTableCreateString (), Com_partner_event_category_nameDAO.getTableCreateString ());
			var conn = app.getUser ().conn;
			var ins = new Com_partner_event_mobile_Request ();
			// Jazz night is music, starts in 5 days, is sticky, has an image and a non-zero
			// latitude; as the first row it gets id 1.
			ins.setItemTable (Event ("Jazz night", "music", 5, sticky: true, image: "jazz.png", latitude: 45.1));
			Assert.Equal (1, Send<Com_partner_event_mobile_Response> (app, ins, SKRequestBase.insert).getItemTable ().id);
			var append = new Com_partner_event_mobile_Request ();
			// Rock fest (id 2) starts in 1 day; Old fair (id 3) started 10 days ago, has latitude
			// 0 and is sticky; Wine fair (id 4) starts in 3 days and is sticky.
			append.setItemList (new List<Com_partner_event_mobile> { Event ("Rock fest", "music", 1, latitude: 44.0), Event ("Old fair", "fairs", -10, sticky: true),
				Event ("Wine fair", "fairs", 3, sticky: true, latitude: 43.2) });
			Send<Com_partner_event_mobile_Response> (app, append, SKRequestBase.fastAppend);

			var get = new Com_partner_event_mobile_Request ();
			get.setPkey (new Com_partner_event_mobile_pkey (1));
			var jazz = Send<Com_partner_event_mobile_Response> (app, get, SKRequestBase.getItem).getItemTable ();
			Assert.True (jazz.sticky);
			// Both sides of this comparison are built from today, so the date stored at insert has
			// to read back unchanged.
			Assert.Equal (DateTime.Today.AddDays (5), jazz.date_start);
			// The new subtitle is what the second getList_titolo query below looks for.
			jazz.subtitle = "Blue note";
			var upd = new Com_partner_event_mobile_Request ();
			upd.setItemTable (jazz);
			Assert.Equal (1, Send<Com_partner_event_mobile_Response> (app, upd, SKRequestBase.update).getSqlResult ());

			// Of the two music events, Rock fest (starts in 1 day) is expected before Jazz night
			// (5 days).
			Assert.Equal (new [] { "Rock fest", "Jazz night" }, Com_partner_event_mobileDAO.getList_id_gruppo (conn, "music").Select (e => e.title));
			// The search word "FAIR" in upper case still finds both fairs, including Old fair,
			// which already ended; Wine fair is expected first.
			Assert.Equal (new [] { "Wine fair", "Old fair" }, Com_partner_event_mobileDAO.getList_titolo (conn, "FAIR", null, true).Select (e => e.title));
			// Of the titles that contain "n", only Jazz night has a subtitle with "blue" in it,
			// and only because of the update above.
			Assert.Equal (new [] { "Jazz night" }, Com_partner_event_mobileDAO.getList_titolo (conn, "n", "blue").Select (e => e.title));
			// Three events are sticky, and the one expected back is Jazz night.
			Assert.Equal ("Jazz night", Com_partner_event_mobileDAO.getItemInRilievo (conn).title);
			// Old fair, the only event with latitude 0 and the only one already over, is the one
			// missing from the map list.
			Assert.Equal (new [] { "Jazz night", "Rock fest", "Wine fair" }, Com_partner_event_mobileDAO.getList_formap (conn).Select (e => e.title));
			Assert.Equal (new [] { "Wine fair" }, Com_partner_event_mobileDAO.getList_formap (conn, "fairs").Select (e => e.title));

			// The delete reuses the updated item, so Jazz night, id 1, goes.
			Assert.Equal (1, Send<Com_partner_event_mobile_Response> (app, upd, SKRequestBase.delete).getSqlResult ());
			var list = new Com_partner_event_mobile_Request ();
			list.setSqlOptions (Options ("and [tb:com_partner_event_mobile]cate01 = 'fairs'", "[tb:com_partner_event_mobile]title"));
			// Both fairs match the group, with Old fair included, and come back sorted by title.
			Assert.Equal (new [] { "Old fair", "Wine fair" }, Send<Com_partner_event_mobile_Response> (app, list, SKRequestBase.getList).getItemList ().Select (e => e.title));

			var categories = new Com_partner_event_category_name_Request ();
			// fastInsert on the empty table gives Music id 1 and Fairs id 2; only Fairs has keyed
			// set.
			categories.setItemList (new List<Com_partner_event_category_name> { new Com_partner_event_category_name { title = "Music", sortby = 2 }, new Com_partner_event_category_name { title = "Fairs", sortby = 1, keyed = true } });
			Send<Com_partner_event_category_name_Response> (app, categories, SKRequestBase.fastInsert);
			var cat = new Com_partner_event_category_name_Request ();
			cat.setItemTable (new Com_partner_event_category_name { title = "Theatre", sortby = 3 });
			// An insert after a fastInsert continues the numbering, giving id 3.
			Assert.Equal (3, Send<Com_partner_event_category_name_Response> (app, cat, SKRequestBase.insert).getItemTable ().id);
			var catGet = new Com_partner_event_category_name_Request ();
			catGet.setPkey (new Com_partner_event_category_name_pkey (2));
			var fairs = Send<Com_partner_event_category_name_Response> (app, catGet, SKRequestBase.getItem).getItemTable ();
			Assert.True (fairs.keyed);
			fairs.title = "Fairs & markets";
			catGet.setItemTable (fairs);
			Assert.Equal (1, Send<Com_partner_event_category_name_Response> (app, catGet, SKRequestBase.update).getSqlResult ());
			// The insert request's item got id 3 back, so this delete removes Theatre.
			Assert.Equal (1, Send<Com_partner_event_category_name_Response> (app, cat, SKRequestBase.delete).getSqlResult ());
			var catList = new Com_partner_event_category_name_Request ();
			catList.setSqlOptions (Options ("", "[tb:com_partner_event_category_name]sortby"));
			// Sorted by sortby ascending: Fairs & markets (1), then Music (2).
			Assert.Equal (new [] { "Fairs & markets", "Music" }, Send<Com_partner_event_category_name_Response> (app, catList, SKRequestBase.getList).getItemList ().Select (c => c.title));
			// Shows the [fd:...] form in filter, group-by and order together; grouping by id
			// leaves one row per category, and sorting by title descending puts Music first.
			catList.setSqlOptions (new SKSqlOptions { sqlFilter = "and [tb:com_partner_event_category_name][fd:sortby] < 3", sqlGroupBy = "[tb:com_partner_event_category_name][fd:id]",
				sqlOrderBy = "[tb:com_partner_event_category_name][fd:title] desc" });
			Assert.Equal (new [] { "Music", "Fairs & markets" }, Send<Com_partner_event_category_name_Response> (app, catList, SKRequestBase.getList).getItemList ().Select (c => c.title));
			// getList_id with 1 returns only Music, the row with id 1.
			Assert.Equal ("Music", Com_partner_event_category_nameDAO.getList_id (conn, 1).Single ().title);
		}

		/// <summary>
		/// Raw create statement for the shop table, used where the other tables come from a DAO
		/// create string; the queries below read its column names exactly as written here,
		/// sarch_key included.
		/// </summary>
		const string ShopTable = "create table com_partner_shop_mobile (id integer primary key not null, id_gruppo integer, id_subgruppo character varying, rag_soc character varying" +
			", indirizzo character varying, citta character varying, provincia character varying, nazione character varying, piva character varying, telefono character varying" +
			", fax character varying, email character varying, cell character varying, latitude numeric, longitude numeric, img1 character varying, img2 character varying" +
			", img3 character varying, sarch_key character varying, info character varying, orari character varying, ateco character varying, web character varying" +
			", facebook character varying, twitter character varying, direct_link character varying, direct_link_type character varying)";

		[Fact]
		public void Partners_partner_shops_and_banners ()
		{
			// The banner table is created with nothing but an id column.
			var app = NewApp (Com_partnerDAO.getTableCreateString (), ShopTable, "create table com_partner_banner (id integer primary key not null)");
			var conn = app.getUser ().conn;
			// The first partner gets id 1. Its double and date fields check how those types are
			// stored and read back; only the second partner has employee set.
			Com_partnerDAO.insertAll (conn, new List<Com_partner> { new Com_partner { name = "Bar Sport", credit_line = 1500.5, birthday = new DateTime (1980, 5, 17) },
				new Com_partner { name = "O'Hara", employee = true } });
			var partner = Com_partnerDAO.getItem (conn, new Com_partner_pkey (1));
			// employee was never set on the first partner, so it has to read back as false.
			Assert.Equal (new object [] { "Bar Sport", 1500.5, new DateTime (1980, 5, 17), false }, new object [] { partner.name, partner.credit_line, partner.birthday, partner.employee });
			partner.city = "Roma";
			Assert.Equal (1, Com_partnerDAO.update (conn, partner));
			// Filtering on employee = 1 finds only the second partner, which is then deleted
			// through the very item the list returned.
			Assert.Equal (1, Com_partnerDAO.delete (conn, Com_partnerDAO.getList (conn, Options ("and [tb:com_partner]employee = 1")).Single ()));
			Assert.Equal (new [] { "Roma" }, Com_partnerDAO.getList (conn, Options ()).Select (p => p.city));

			// Raw insert of four shops. Zeta's name starts with a space, Barber is the only one at
			// 0, 0, and only Alfa has a non-empty img1.
			conn.executeUpdate ("insert into com_partner_shop_mobile (id, id_gruppo, id_subgruppo, rag_soc, sarch_key, latitude, longitude, img1) values " +
				"(1, 7, 'bar', ' Zeta bar', 'coffee', 45.1, 9.1, ''), (2, 7, 'bar', 'Alfa bar', 'wine', 45.2, 9.2, 'alfa.png'), " +
				"(3, 7, 'shop', 'Barber', 'hair', 0, 0, ''), (4, 8, 'bar', 'Beta bar', 'coffee', 44.0, 8.0, '')");
			Assert.Equal ("Alfa bar", Com_partner_shop_mobileDAO.getItem (conn, new Com_partner_shop_mobile_pkey (2)).rag_soc);
			// The expected order puts the name with a leading space last, whereas a plain
			// byte-wise sort on rag_soc would put it first.
			Assert.Equal (new [] { 2, 3, 4, 1 }, Com_partner_shop_mobileDAO.getList (conn).Select (p => p.id));
			// The group is passed as the string "7"; Beta bar, in group 8, is left out.
			var shops = Com_partner_shop_mobileDAO.getList_id_gruppo (conn, "7");
			// Each entry reads name:priority:group; Alfa bar is the only one with priority 1000,
			// and all the others have 0.
			Assert.Equal (new [] { "Alfa bar:1000:7", "Barber:0:7", " Zeta bar:0:7" }, shops.Select (p => p.rag_soc + ":" + p.priority + ":" + p.id_gruppo));
			Assert.Equal (new [] { 2, 1 }, Com_partner_shop_mobileDAO.getList_id_gruppo_subgruppo (conn, "7", "bar").Select (p => p.id));
			// With an empty group, "BER" finds only Barber, whose name has "ber" in lower case, so
			// the name match ignores case here.
			Assert.Equal (new [] { 3 }, Com_partner_shop_mobileDAO.getList_id_gruppo_nome (conn, "", "BER").Select (p => p.id));
			// Both Zeta and Beta have the key "coffee", but only Zeta, id 1, is in group 7; the
			// search word "Coffee" differs from it in case.
			Assert.Equal (new [] { 1 }, Com_partner_shop_mobileDAO.getList_id_gruppo_nome_chiave (conn, "7", "Coffee").Select (p => p.id));
			// The full group 7 bar list is 2 then 1, so taking one row and skipping one leaves
			// only id 1.
			Assert.Equal (new [] { 1 }, Com_partner_shop_mobileDAO.getList_id_gruppo_subgruppo_limit_offset (conn, "7", "bar", 1, 1).Select (p => p.id));
			Assert.Equal (new [] { 2, 1 }, Com_partner_shop_mobileDAO.getList_id_gruppo_subgruppo_limit_offset (conn, "7", "bar", 5, 0).Select (p => p.id));
			// Barber, which is at 0, 0, is not in the map list, and Beta is in another group.
			Assert.Equal (new [] { 2, 1 }, Com_partner_shop_mobileDAO.getList_formap (conn, "7").Select (p => p.id));

			var banner = new Com_partner_banner_request ();
			banner.setItemTable (new Com_partner_banner { id = 12 });
			// The insert keeps the id given by the caller, here 12, rather than assigning one.
			Assert.Equal (12, Send<Com_partner_banner_response> (app, banner, SKRequestBase.insert).getItemTable ().id);
			Assert.Equal (1, Send<Com_partner_banner_response> (app, banner, SKRequestBase.update).getSqlResult ());
			var get = new Com_partner_banner_request ();
			get.setPkey (new Com_partner_banner_pkey (12));
			Assert.Equal (12, Send<Com_partner_banner_response> (app, get, SKRequestBase.getItem).getItemTable ().id);
			var list = new Com_partner_banner_request ();
			list.setSqlOptions (Options ("and [tb:com_partner_banner]id > 10"));
			Assert.Single (Send<Com_partner_banner_response> (app, list, SKRequestBase.getList).getItemList ());
			conn.executeUpdate ("insert into com_partner_banner (id) values (5)");
			// With a limit of 1 and no order given, the row expected is id 5, the lowest.
			Assert.Equal (new [] { 5 }, Com_partner_bannerDAO.getList (conn, new SKSqlOptions { sqlQueryLimit = 1 }).Select (b => b.id));
			Assert.Equal (1, Send<Com_partner_banner_response> (app, banner, SKRequestBase.delete).getSqlResult ());
			// After the delete, getItem gives an item whose id is 0 and not a null item, and the
			// response has no exception.
			Assert.Equal (0, Send<Com_partner_banner_response> (app, get, SKRequestBase.getItem).getItemTable ().id);
			Assert.Same (list.getForm (), Send<Com_partner_banner_response> (app, list, SKRequestBase.check).getForm ());
		}

		[Fact]
		public void Dms_documents_and_links_create_their_tables_and_run_crud ()
		{
			// No create SQL is given here; the create method of each request makes the tables
			// through the facade.
			var app = NewApp ();
			Send<Dms_documents_Response> (app, new Dms_documents_Request (), SKRequestBase.create);
			Send<Dms_links_Response> (app, new Dms_links_Request (), SKRequestBase.create);
			// A second create for links must not report an exception even though the table already
			// exists.
			Send<Dms_links_Response> (app, new Dms_links_Request (), SKRequestBase.create);

			var doc = new Dms_documents_Request ();
			// This document fills every field, so the read-back checks strings, int, date and bool
			// in one go.
			doc.setItemTable (new Dms_documents { title = "Manual", doc_abstract = "How to", user = "ann", doc_version = 2, issue_date = new DateTime (2024, 1, 31), obsolete = true });
			Assert.Equal (1, Send<Dms_documents_Response> (app, doc, SKRequestBase.insert).getItemTable ().id);
			var more = new Dms_documents_Request ();
			// Appended after the Manual, the two new documents get ids 2 and 3.
			more.setItemList (new List<Dms_documents> { new Dms_documents { title = "Price list", doc_abstract = "2024" }, new Dms_documents { title = "Catalogue" } });
			Send<Dms_documents_Response> (app, more, SKRequestBase.fastAppend);
			var get = new Dms_documents_Request ();
			get.setPkey (new Dms_documents_pkey (1));
			var manual = Send<Dms_documents_Response> (app, get, SKRequestBase.getItem).getItemTable ();
			Assert.Equal (new object [] { "How to", "ann", 2, new DateTime (2024, 1, 31), true }, new object [] { manual.doc_abstract, manual.user, manual.doc_version, manual.issue_date, manual.obsolete });
			manual.doc_abstract = "How to start";
			doc.setItemTable (manual);
			Assert.Equal (1, Send<Dms_documents_Response> (app, doc, SKRequestBase.update).getSqlResult ());
			var list = new Dms_documents_Request ();
			// The filter names the column abstract, while the property is called doc_abstract. It
			// matches the updated Manual and id 3 (Catalogue), but not Price list, whose abstract
			// does not start with "How".
			list.setSqlOptions (new SKSqlOptions { sqlFilter = "and [tb:dms_documents]abstract like 'How%' or [tb:dms_documents]id = 3", sqlOrderBy = "[tb:dms_documents]title", sqlQueryLimit = 5 });
			Assert.Equal (new [] { "Catalogue", "Manual:How to start" }, Send<Dms_documents_Response> (app, list, SKRequestBase.getList).getItemList ().Select (d => d.title + (d.id == 1 ? ":" + d.doc_abstract : "")));
			Assert.Equal (1, Send<Dms_documents_Response> (app, doc, SKRequestBase.delete).getSqlResult ());
			// The append request is reused; fastInsert starts the table over, so Only gets id 1.
			more.setItemList (new List<Dms_documents> { new Dms_documents { title = "Only" } });
			Send<Dms_documents_Response> (app, more, SKRequestBase.fastInsert);
			Assert.Equal (new [] { "Only:1" }, Send<Dms_documents_Response> (app, new Dms_documents_Request (), SKRequestBase.getList).getItemList ().Select (d => d.title + ":" + d.id));

			var link = new Dms_links_Request ();
			// A link with no fields set still inserts and gets id 1.
			Assert.Equal (1, Send<Dms_links_Response> (app, link, SKRequestBase.insert).getItemTable ().id);
			var links = new Dms_links_Request ();
			links.setItemList (new List<Dms_links> { new Dms_links (), new Dms_links () });
			Send<Dms_links_Response> (app, links, SKRequestBase.fastAppend);
			Assert.Equal (1, Send<Dms_links_Response> (app, link, SKRequestBase.update).getSqlResult ());
			Assert.Equal (1, Send<Dms_links_Response> (app, link, SKRequestBase.delete).getSqlResult ());
			var linkGet = new Dms_links_Request ();
			linkGet.setPkey (new Dms_links_pkey (3));
			// Links 2 and 3 came from the append, and the delete above removed only id 1.
			Assert.Equal (3, Send<Dms_links_Response> (app, linkGet, SKRequestBase.getItem).getItemTable ().id);
			var linkList = new Dms_links_Request ();
			linkList.setSqlOptions (Options ("and [tb:dms_links]id > 1", "[tb:dms_links]id desc"));
			Assert.Equal (new [] { 3, 2 }, Send<Dms_links_Response> (app, linkList, SKRequestBase.getList).getItemList ().Select (l => l.id));
			// The limit is changed on the options object the request already holds, so the filter
			// and order set above still apply.
			linkList.getSqlOptions ().sqlQueryLimit = 1;
			Assert.Equal (new [] { 3 }, Send<Dms_links_Response> (app, linkList, SKRequestBase.getList).getItemList ().Select (l => l.id));
			// As in the other tables, fastInsert ignores the given id of 40 and restarts the ids
			// at 1.
			links.setItemList (new List<Dms_links> { new Dms_links { id = 40 } });
			Send<Dms_links_Response> (app, links, SKRequestBase.fastInsert);
			Assert.Equal (new [] { 1 }, Send<Dms_links_Response> (app, new Dms_links_Request (), SKRequestBase.getList).getItemList ().Select (l => l.id));
		}
	}
}
