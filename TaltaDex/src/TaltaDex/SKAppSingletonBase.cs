/*
 * Application-wide singleton whose constructor opens the CMS database, registers that manager with
 * DBManagerSingleton under the CMS file name, binds the default user to it and creates the action
 * facade. Reading Instance before initSharedInstance builds one from default SKAppSettings.
 * Calling initSharedInstance again replaces the shared instance and opens the database anew.
 * refreshCms and isCmsReady look the manager up by that same name, so both depend on the
 * registration.
 */
using TaltaDex.Helpers;

namespace TaltaDex
{
	/// <summary>
	/// Generic, reusable SKAppSingletonInterface implementation
	/// </summary>
	public class SKAppSingletonBase : SKAppSingletonInterface
	{
		protected static volatile SKAppSingletonInterface instance;

		protected SKUser user;
		protected SKLog log;
		protected SKGenericEJBFacade geb;
		protected SKAppSettings _settings;

		public static SKAppSingletonInterface Instance {
			get {
				if (instance == null) {
					initSharedInstance (new SKAppSettings ());
				}
				return instance;
			}
			set {
				instance = value;
			}
		}



		public static SKAppSingletonInterface initSharedInstance(SKAppSettings settings){
			Instance = new SKAppSingletonBase (settings);
			return Instance;
		}	

		/// <summary>
		/// Called from the constructor, so a subclass override runs before the subclass's own
		/// constructor body and can't rely on its fields.
		/// </summary>
		virtual protected SKDBManagerBase newDbManager (string fullPath, bool failsIfNotExists = false)
		{
			return new SKDBManagerBase(fullPath, failsIfNotExists);
		}

		public SKAppSingletonBase (SKAppSettings settings) 
		{
			log = new SKLog (this);
			_settings = settings;

			SKDBManagerBase conn = newDbManager (SKFSUtils.AppendPathComponent (settings.dbBasePath, settings.cmsDbName), settings.dbFailsIfNotExists);
			DBManagerSingleton.Instance.setDbManager (settings.cmsDbName, conn);
			setUser (settings.defaultUser);
			// setUser has just set the user's connection from the manager DBManagerSingleton
			// returns for user.db_name; this line overwrites it with the CMS manager, so the
			// default user ends up on the CMS database.
			if (user != null) user.conn = conn;
			geb = new SKGenericEJBFacade (settings);
		}

		virtual public string GetFullUrlForCmsImage (string imageName)
		{
			return imageName;
		}

		public bool refreshCms(){
			if (_settings != null) {
				SKDBManagerBase dbm = DBManagerSingleton.Instance.getDbManager (_settings.cmsDbName);
				if (dbm != null) {
					return dbm.loadDb ();
				}
			}
			return false;
		}

		public bool isCmsReady(){
			if (_settings != null) {
				SKDBManagerBase dbm = DBManagerSingleton.Instance.getDbManager (_settings.cmsDbName);
				if (dbm != null) {
					return dbm.isOpen;
				}
			}
			return false;
		}


		virtual public void setUser (SKUser user) {
			this.user = user;
			if (this.user != null) {
				this.user.conn = DBManagerSingleton.Instance.getDbManagerForDb( this.user.db_name );
			}
		}

		virtual public SKUser getUser (){
			return user;
		}

		public SKGenericEJBFacade GetFacade ()
		{
			return geb;
		}
	}
}
