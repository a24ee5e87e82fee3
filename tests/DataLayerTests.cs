using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using TaltaDex;
using Xunit;

namespace DataLayerRemap
{
	/// <summary>An app's own action named by an actions XML: it lists colours by name.</summary>
	public class ColorsByNameAction : Sk_colors_Action
	{
		public override SKResponseInterface execute (SKRequestInterface request)
		{
			request.getSqlOptions ().sqlOrderBy = "[tb:sk_colors]pantone";
			return base.execute (request);
		}
	}
}

public class DataLayerTests : DataLayerTestBase
{
	[Fact]
	public void Bootstrap_opens_the_cms_db_for_the_default_user_and_the_facade_dispatches_and_remaps ()
	{
		var dir = Path.Combine (Path.GetTempPath (), "taltadex-" + Guid.NewGuid ().ToString ("N"));
		var settings = new SKAppSettings { dbBasePath = dir, cmsDbName = Path.GetFileName (dir) + ".db" };
		Directory.CreateDirectory (dir);
		var app = SKAppSingletonBase.initSharedInstance (settings);
		Assert.True (File.Exists (Path.Combine (dir, settings.cmsDbName)));
		Assert.Same (DBManagerSingleton.Instance.getDbManager (settings.cmsDbName), app.getUser ().conn);
		app.getUser ().conn.executeUpdate (Sk_colorsDAO.getTableCreateString ());

		foreach (var name in new [] { "Red", "Blue" }) {
			var req = new Sk_colors_Request ();
			req.getItemTable ().pantone = name;
			Send<Sk_colors_Response> (SKAppSingletonBase.Instance, req, SKRequestBase.insert);
		}
		var byId = Send<Sk_colors_Response> (app, new Sk_colors_Request (), SKRequestBase.getList).getItemList ();
		Assert.Equal (new [] { "Red", "Blue" }, byId.Select (c => c.pantone));

		settings.Actions = (SKActionsDescriptor)new XmlSerializer (typeof (SKActionsDescriptor)).Deserialize (new StringReader (
			"<actions><request><requestClass_name>Sk_colors_Request</requestClass_name>" +
			"<actionClass_path>DataLayerRemap</actionClass_path><actionClass_name>ColorsByNameAction, Wellenor.Tests</actionClass_name></request></actions>"));
		var remapped = new SKAppSingletonBase (settings);
		var byName = Send<Sk_colors_Response> (remapped, new Sk_colors_Request (), SKRequestBase.getList).getItemList ();
		Assert.Equal (new [] { "Blue", "Red" }, byName.Select (c => c.pantone));
		Directory.Delete (dir, true);
	}

	[Fact]
	public void Sk_colors_crud_through_the_facade ()
	{
		var app = NewApp (Sk_colorsDAO.getTableCreateString ());
		var req = new Sk_colors_Request ();
		req.getItemTable ().pantone = "Teal";
		req.getItemTable ().hex = "008080";
		req.getItemTable ().green = 128;
		req.getItemTable ().blue = 128;
		Assert.Equal (1, Send<Sk_colors_Response> (app, req, SKRequestBase.insert).getItemTable ().id);

		var bulk = new Sk_colors_Request ();
		bulk.setItemList (new List<Sk_colors> { new Sk_colors { pantone = "Black" }, new Sk_colors { pantone = "O'Range", red = 255 } });
		Send<Sk_colors_Response> (app, bulk, SKRequestBase.fastAppend);
		var list = new Sk_colors_Request ();
		list.setSqlOptions (Options ("and [tb:sk_colors]red = 255 or [tb:sk_colors]blue = 128", "[tb:sk_colors]pantone desc"));
		Assert.Equal (new [] { "Teal:1", "O'Range:3" }, Send<Sk_colors_Response> (app, list, SKRequestBase.getList).getItemList ().Select (c => c.pantone + ":" + c.id));

		var upd = new Sk_colors_Request ();
		upd.setItemTable (new Sk_colors { id = 2, pantone = "Jet", hex = "343434" });
		Assert.Equal (1, Send<Sk_colors_Response> (app, upd, SKRequestBase.update).getSqlResult ());
		var get = new Sk_colors_Request ();
		get.setPkey (new Sk_colors_pkey (2));
		Assert.Equal ("343434", Send<Sk_colors_Response> (app, get, SKRequestBase.getItem).getItemTable ().hex);
		Assert.Equal (1, Send<Sk_colors_Response> (app, upd, SKRequestBase.delete).getSqlResult ());

		var reload = new Sk_colors_Request ();
		reload.setItemList (new List<Sk_colors> { new Sk_colors { id = 9, pantone = "White" } });
		Send<Sk_colors_Response> (app, reload, SKRequestBase.fastInsert);
		Assert.Equal (new [] { "White:1" }, Send<Sk_colors_Response> (app, new Sk_colors_Request (), SKRequestBase.getList).getItemList ().Select (c => c.pantone + ":" + c.id));
		var check = new Sk_colors_Request ();
		Assert.Same (check.getForm (), Send<Sk_colors_Response> (app, check, SKRequestBase.check).getForm ());
	}

	[Fact]
	public void Shlcli_crud_through_the_facade ()
	{
		var app = NewApp (ShlcliDAO.getTableCreateString ());
		var req = new Shlcli_Request ();
		req.setItemTable (new Shlcli { cliente = 7, rag_soc = "Bar Sport", geocor_x = 45.4642, geocor_y = 9.19, verificato = 1, ultimo_agg = new DateTime (2024, 3, 1) });
		Send<Shlcli_Response> (app, req, SKRequestBase.insert);
		var other = new Shlcli_Request ();
		other.setItemTable (new Shlcli { cliente = 7, rag_soc = "Bar Sport 2", geocor_x = 41.9, geocor_y = 12.5 });
		Send<Shlcli_Response> (app, other, SKRequestBase.insert);

		var get = new Shlcli_Request ();
		get.setPkey (new Shlcli_pkey (7, 45.4642, 9.19));
		var item = Send<Shlcli_Response> (app, get, SKRequestBase.getItem).getItemTable ();
		Assert.Equal ("Bar Sport", item.rag_soc);
		Assert.Equal (new DateTime (2024, 3, 1), item.ultimo_agg);

		item.localita = "Milano";
		var upd = new Shlcli_Request ();
		upd.setItemTable (item);
		Assert.Equal (1, Send<Shlcli_Response> (app, upd, SKRequestBase.update).getSqlResult ());
		Assert.Equal (1, Send<Shlcli_Response> (app, upd, SKRequestBase.delete).getSqlResult ());
		var list = new Shlcli_Request ();
		list.setSqlOptions (Options ("and [tb:shlcli]cliente = 7"));
		Assert.Equal (new [] { "Bar Sport 2" }, Send<Shlcli_Response> (app, list, SKRequestBase.getList).getItemList ().Select (c => c.rag_soc));
	}
}
