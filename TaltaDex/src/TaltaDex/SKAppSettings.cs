/*
 * Settings passed to SKAppSingletonBase and SKGenericEJBFacade: where the CMS SQLite file lives,
 * whether a missing file is an error, the default user, free-form configuration, and an optional
 * Actions table that maps request types to action classes. The platform can be set only through
 * the constructor.
 */
using System.Collections.Generic;
using TaltaDex.Helpers;

namespace TaltaDex
{
	public class SKAppSettings
	{
		public SKAppPlatform Platform { get; private set;} = SKAppPlatform.Undefined;
		public string dbBasePath { get; set; } = SKCostants.DocumentsPath;
		public string cmsDbName { get; set; } = "Cms.db";
		public SKUser defaultUser { get; set; } = new SKUser ("", "", "", "", "", "Cms.db");
		public bool dbFailsIfNotExists = false;
		public Dictionary<string,string> AppConfig = new Dictionary<string, string>();
		public SKActionsDescriptor Actions = null;

		public SKAppSettings ()
		{
		}

		public SKAppSettings (SKAppPlatform Platform)
		{
			this.Platform = Platform;
		}

		public string PlatformName()
		{
			var name = "";

			// Android values map to "Droid"; any value not listed here, Undefined included, yields
			// "Undefined".
			switch(Platform)
			{
			case SKAppPlatform.iOS:
				name = "iOS";
				break;

			case SKAppPlatform.iOSTest:
				name = "iOSTest";
				break;

			case SKAppPlatform.Android:
				name = "Droid";
				break;

			case SKAppPlatform.AndroidTest:
				name = "DroidTest";
				break;

			case SKAppPlatform.WinPhone:
				name = "WinPhone";
				break;

			case SKAppPlatform.WinDesktop:
					name = "WinDesktop";
				break;

			default:
				name = "Undefined";
				break;
			}

			return name;
		}
	}
}
