using System;
using System.Collections.Generic;
using System.Json;
using System.IO;
using System.Globalization;

using Android.App;

using TaltaDex.Helpers;

namespace TaltaDex {
    /// <summary>
    /// Loads one JSON string table per locale and resolves dotted keys against it.
    /// </summary>
    public class SKLocalization {

		protected SKLog log;

		/// <summary>
		/// Contains the default locale in the format "ISO639_1[-ISO3166_1[_debug]]" passed to constructor
		/// </summary>
		public string defaultLocale { get; protected set; }
		/// <summary>
		/// Contains the current locale in use in the format "ISO639_1[-ISO3166_1[_debug]]"
		/// </summary>
		public string currentLocale { get; protected set; }
		/// <summary>
		/// Returns the language code (ISO639_1) for the current locale
		/// </summary>
		public string currentLanguageCode {
			get {
				// For example, "en-US" gives "en". A null locale or one shorter than two
				// characters gives "".
				if (currentLocale != null && currentLocale.Length >= 2) {
					return currentLocale.Substring(0, 2).ToLower();
				}
				return "";
			}
		}
		/// <summary>
		/// Returns the language name (English by default) for the current locale
		/// </summary>
		/// <value>The current language.</value>
		public string currentLanguage { get; protected set; }

		/// <summary>
		/// When true, the chosen locale is read from and written to the "AppLanguage" property, so
		/// it survives restarts.
		/// </summary>
		protected bool _persistentChanges = true;
        /// <summary>
        /// Contains the list of all available languages (the readable names, you cannot use this for set them).
        /// The values stored here are the system values for the "Language" string resources of the preloaded languages,
        /// User can add other languages calling the 'addLanguage' method.
        /// </summary>
        public List<string> availableLanguages { get; protected set; } = new List<string>();
        /// <summary>
        /// Contains the list of all available localizations
        /// </summary>
        public List<string> availableLocalizations { get; protected set; } = new List<string>();
		/// <summary>
		/// Contains the correlation between readable language and locale
		/// </summary>
		protected Dictionary<string, string> _lang_locs = new Dictionary<string, string>();

        protected string langResourcePathFormat = "Lang/{0}.json";
		/// <summary>
		/// Contains all the localized values for the current locale
		/// </summary>
        protected static JsonValue localizedValues;


        // is advised to call this at startup / as soon as possible
        public static SKLocalization initSharedInstance(string defaultLocale = null, bool persistentChanges = true)
        {
            // Replaces any existing shared instance.
            Instance = new SKLocalization(defaultLocale, persistentChanges);
            return Instance;
        }
        public static SKLocalization initSharedInstance(string langResourcePathFormat, string[] availableLocales, string defaultLocale = null, bool persistentChanges = true)
        {
            Instance = new SKLocalization(langResourcePathFormat, availableLocales, defaultLocale, persistentChanges);
            return Instance;
        }

        protected static volatile SKLocalization instance = null;
        public static SKLocalization Instance
        {
            get
            {
                // On first read with no prior initSharedInstance call, builds an instance with all
                // defaults.
                if (instance == null)
                {
                    initSharedInstance();
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        protected static bool usesSkLocalization = true;
        
        // basic constructor, try to initialize LanguageResource using device preferred locale/culture, then device main language and finally 'it-IT'
        public SKLocalization(string defaultLocale = null, bool persistentChanges = true) {
            // SKLocalizationInit() is an empty virtual here, so this constructor loads no locale
            // and registers no languages unless a subclass overrides it.
            SharedInit(defaultLocale, persistentChanges);
            SKLocalizationInit();
        }
        public SKLocalization(string langResourcePathFormat, string[] availableLocales, string defaultLocale = null, bool persistentChanges = true) {
            SharedInit(defaultLocale, persistentChanges, langResourcePathFormat, availableLocales);
            SKLocalizationInit(langResourcePathFormat, availableLocales);
        }

        protected void SharedInit(string defaultLocale = null, bool persistentChanges = true
            , string langResourcePathFormat = null, string[] availableLocales = null) {
            log = new SKLog(this);
            _persistentChanges = persistentChanges;

            // The fallback order is the caller's value, then the device language, then "it-IT".
            if (string.IsNullOrWhiteSpace(defaultLocale))
            {
                defaultLocale = getPlatformPreferredLocale();
                if (string.IsNullOrWhiteSpace(defaultLocale))
                {
                    defaultLocale = "it-IT";
                }
            }
            this.defaultLocale = defaultLocale;
        }
        protected void SKLocalizationInit(string langResourcePathFormat, string[] availableLocales) {
            if (!string.IsNullOrEmpty(langResourcePathFormat)) this.langResourcePathFormat = langResourcePathFormat;
            if (availableLocales != null) {
                // Both lists are appended in the same order, which keeps the index alignment
                // setLocale depends on.
                availableLocalizations.AddRange(availableLocales);
                foreach (var locale in availableLocales) {
                    var lang = localizedNameForLocale(locale);
                    availableLanguages.Add(lang);
                    _lang_locs[lang] = locale;
                }
            }

            // The stored or system choice comes first. If it cannot be loaded, defaultLocale is
            // tried.
            if (!setLocale(getApplicationPreferredLocale()))
            {
                setLocale(defaultLocale);
            }
        }

        protected virtual void SKLocalizationInit() {
        }

        // default implementation is able only in cooperation with Android LanguageResource's method [returns the device override locale]
        public virtual string getPlatformPreferredLocale()
        {
            // Returns only the language part, for example "en", and not a language-country pair.
            return Application.Context.Resources.Configuration.Locale.Language;
        }

        public virtual string getApplicationPreferredLocale()
        {
            string appLang;
            if (_persistentChanges) {
                // A stored choice wins over the system culture.
                appLang = SKProperties.GetValue("AppLanguage");
                if (appLang != null) return appLang;
            }
            appLang = defaultLocale;
            appLang = System.Globalization.CultureInfo.CurrentCulture.Name;
            // The invariant culture has an empty Name, and that case falls through to
            // defaultLocale.
            if (!String.IsNullOrEmpty(appLang)) return appLang;
            return defaultLocale;
        }

		/// <summary>
		/// Sets the current locale to the specified parameter's value
		/// </summary>
		/// <returns><c>true</c>, if locale was setted, <c>false</c> otherwise.</returns>
		/// <param name="locale">Locale.</param>
		public virtual bool setLocale(string locale) {

            if (string.IsNullOrWhiteSpace(locale)) return false;
            // This comparison is case-sensitive, while the list search below ignores case.
            if (locale.Equals(currentLocale)) {
                log.idebug(String.Format("Locale {0} is yet setted, ignoring request", locale));
                return true;
			}
			int index = 0;
			bool found = false;

			foreach (string _locale in availableLocalizations) {
				// On an exact match the caller's spelling is kept, so the file path and the stored
				// locale use the caller's casing.
				if (String.Equals(_locale, locale, StringComparison.OrdinalIgnoreCase)) {
					// <LANGUAGE>-<COUNTRY>_<variant> ex: en-US_windows is supported
					found = true;
					break;
				}
				index++;
			}
            // check for language matches
            // eg, user device locale is "en-UK"
            // app locales are "en" and "it-IT"
            // a match on language has to be used in 2 cases:
            // 1) user force "en" as device language, app locales could contain "en"
            // 2) app locales doesn't contains "en", "en-UK" doesn't matcht
            if (!found)
            {
                // If there is no exact match, the first available locale with the same two-letter
                // prefix in list order is used. For example, "en-GB" picks "en" from ["en",
                // "it-IT"].
                string lang = locale;
                if (locale.Length > 2)
                {
                    lang = locale.Substring(0, 2);
                }
                index = 0;
                foreach (string _locale in availableLocalizations)
                {
                    if (_locale.Length >= 2 && String.Equals(_locale.Substring(0, 2), lang, StringComparison.OrdinalIgnoreCase))
                    {
                        // found a match on language
                        log.idebug(String.Format("Locale {0} was not supported, switching to {1}", locale, _locale));
                        locale = _locale;
                        found = true;
                        break;
                    }
                    index++;
                }

            }
			if (!found) {
                log.idebug(String.Format("Locale {0} not supported", locale));
				// if requested locale is not supported and the sk_localization wasn't yet initialized, set the locale on defaultLocale
				if (currentLocale == null) {
					if (defaultLocale != null && !defaultLocale.Equals(locale)) {
						setLocale(defaultLocale);
					}
				}
				return false;
			} // if (!found)
			try {
                string filePath = "";
                StreamReader reader = null;
                try {
                    // Dashes become underscores. For example, "it-IT" with the default format
                    // opens "Lang/it_IT.json".
                    filePath = String.Format(langResourcePathFormat, locale.Replace("-","_"));
                    reader = SKFSUtils.OpenStreamFromResource(filePath);
                } catch (Exception) {
                    // Retries with the two-letter file, for example "Lang/it.json". If this open
                    // also throws, the outer catch logs it, returns false and keeps the previous
                    // locale.
                    string localeShort = locale.Substring(0, 2);
                    log.idebug(String.Format("Localization not avalilable for {0}, trying {1}", locale, localeShort));
                    filePath = String.Format(langResourcePathFormat, localeShort);
                    reader = SKFSUtils.OpenStreamFromResource(filePath);
				}
				JsonValue Json = JsonObject.Load(reader);
				reader.Close();
				if (Json != null) {
					// State changes only after the JSON has loaded, so a failed load leaves the
					// current locale intact.
					localizedValues = Json;
					currentLocale = locale;
                    currentLanguage = availableLanguages[index];
                    if (_persistentChanges) SKProperties.SetValue("AppLanguage", locale);
                    log.iinfo(String.Format("Locale changed to {0}", locale));
                    log.idebug(String.Format("Using resource at path {0}", filePath));
                    return true;
				}
            }
            catch (Exception e)
            {
                log.ilog(e);
            }
			return false;
		} // setLocale		

        /// <summary>
        /// Takes a readable name as listed in availableLanguages, not a locale code.
        /// </summary>
        public virtual bool setLanguage(string language)
        {
            string locale = localeForLanguage(language);
            return locale != null && setLocale(locale);
        }

        public virtual string localeForLanguage(string language)
        {
            if (language != null && _lang_locs.ContainsKey(language)) return _lang_locs[language];
            return null;
        }
        
		public virtual string localizedString(string key, string defaultValue = null, string table = null) {
			if (localizedValues != null) {
				try {
					// Dotted keys walk nested objects. For example, "menu.title" reads
					// localizedValues["menu"]["title"].
					string[] path = key.Split('.');
					JsonValue val = localizedValues;
	  				foreach (string item in path) {
						val = val[item];
	  				}

					// ValueString della chiave
					return (string)val;
				} catch(Exception) {
                    // Any lookup or conversion failure ends here.
                    log.ierror("[SKLocalization] Key not found: " + key);
				}
                if (defaultValue != null) return defaultValue;
			}
			// Returns the key itself when nothing is loaded, even if defaultValue was given, and
			// also when the lookup fails without a defaultValue.
			return key;
		}


        public virtual string localizedNameForLocale(string locale){
			try {
				// An unknown culture name throws, and the name given is returned unchanged as the
				// display name.
				CultureInfo info = new CultureInfo(locale);
				return (info != null)?info.DisplayName:locale;
			} catch (Exception e) {
                log.ilog(e);
			}
			return locale;
		}
    }
}
