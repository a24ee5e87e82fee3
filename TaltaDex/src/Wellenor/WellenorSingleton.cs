/*
 * Holds app-wide state for the Wellenor app: a download scheduler, a data source read from a
 * bundled JSON resource, the push device token, and the URL scheme for page images. The shared
 * Instance is created lazily from baseAppSettings the first time it is read. Platform-dependent
 * members are virtual and return fixed defaults here: false for the phone check, network check and
 * openUrl, 1.0 for the screen resolution, and nothing for the messages.
 */
using System.IO;
using Android.Content;
using Newtonsoft.Json;
using TaltaDex;
using TaltaDex.Helpers;
using TaltaDex.Notifications;
using TaltaDex.Notifications.Android;


namespace Wellenor
{
    public class WellenorSingleton : SKAppSingletonBase
    {
        protected SKDownloadScheduler _downloadScheduler = new SKDownloadScheduler();

        public SKDownloadScheduler downloadScheduler { get { return (_downloadScheduler); } }
        public WellenorDataSource dataSource { get; protected set; }

        protected string _deviceToken;

        public string deviceToken
        {
            get
            {
                // The token is loaded from stored properties only once, with an empty string as
                // the default. After that, the cached field is returned, and the setter only
                // replaces that field.
                if (_deviceToken == null)
                {
                    _deviceToken = SKProperties.GetValue("PushDeviceToken", "");
                }
                return (_deviceToken);
            }
            set
            {
                _deviceToken = value;
            }
        }


        public WellenorSingleton(SKAppSettings settings) : base (settings)
        {
            using (StreamReader reader = SKFSUtils.OpenStreamFromResource(Global.DataSourceResourcePath))
            {
                JsonSerializer js = new JsonSerializer();
                dataSource = (WellenorDataSource) js.Deserialize(reader, typeof(WellenorDataSource));
            }
            // PostInit runs only after the whole JSON resource has been deserialized into
            // dataSource.
            dataSource.PostInit();
        }

        public static SKAppSingletonInterface initSharedInstance()
        {
            // Assigns through the Instance setter, which stores the object in the base class's
            // static field.
            Instance = new WellenorSingleton(baseAppSettings());
            return (Instance);
        }

		public static WellenorSingleton Instance
        {
            get
            {
                if (instance == null)
                {
                    initSharedInstance();
                }
                return ((WellenorSingleton)instance);
            }
            set
            {
                instance = value;
            }
        }

        public static SKAppSettings baseAppSettings()
        {
            SKAppSettings settings = new SKAppSettings();
            settings.cmsDbName = "";
            settings.dbFailsIfNotExists = true;
            settings.defaultUser = new SKUser("", "Anonymous", "", "", "", settings.cmsDbName);
            return (settings);
        }

        /// <summary>
        /// Reading this can build the singleton, including loading the data source.
        /// </summary>
        public static bool isIdiomPhone { get { return (Instance.isPhone);}}

        protected virtual bool isPhone { get { return (false); } }

        public virtual bool checkNetwork()
        {
            return (false);
        }

        public virtual float ScreenResolution()
        {
            return (1.0f);
        }

        protected string selectedPdfResolution;
        protected string selectedPdfLanguage;

        public string getUrlForPdfPage(int PageNumber)
        {
            // Resolution and language are chosen on the first call and cached, so later changes to
            // the screen or locale do not change the URLs.
            if(selectedPdfResolution == null)
            {
                // Only a value strictly above 1.0 selects "hires", so the base default of 1.0
                // gives "lores".
                selectedPdfResolution = ScreenResolution() > 1.0f  ? "hires" : "lores";
            }

            if (selectedPdfLanguage == null)
            {
                // Uses the first two characters of the locale, so a locale of "it_IT" gives "it".
                selectedPdfLanguage = SKLocalization.Instance.currentLocale.Substring(0, 2);
            }

            return (
                string.Format("http://magazine-pages.example/rivista/{0}/{1}/pdf_page_{2:000}.jpg", selectedPdfLanguage, selectedPdfResolution, PageNumber)
            );
        }

        public virtual bool openUrl(string url)
        {
            return (false);
        }

        /// <summary>
        /// This method is not virtual, so it always returns false.
        /// </summary>
        public bool checkUpdates()
        {
            return (false);
        }

        public virtual void showLocalizedError(string errorString)
        {
        }

        public virtual void showLocalizedInfo(string infoString)
        {
        }
    }
}
