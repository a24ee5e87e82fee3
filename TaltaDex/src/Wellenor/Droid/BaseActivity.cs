using Android.OS;
using SymeNia;
using TaltaDex;

namespace Wellenor.Droid
{
	/// <summary>
	/// Base of the app's activities. The first one created sets the app up: the languages, then
	/// the app state, which reads them.
	/// </summary>
	public class BaseActivity : SKActivity
	{
		protected WellenorDroidSingleton singleton;
		protected SKLocalization skLocalization;

		protected override void createInitalContext()
		{
			bool firstCreation = !SKActivity.initialContextIsCreated;
			base.createInitalContext();
			if (firstCreation) {
				SKLocalization.initSharedInstance(Global.LangResourcePathFormat, Global.AvailableLocales, Global.DefaultLocale);
				WellenorDroidSingleton.initSharedInstance();
			}
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			WellenorDroidSingleton.lastVisibleActivity = this;
			base.OnCreate(savedInstanceState);
			skLocalization = SKLocalization.Instance;
			singleton = WellenorDroidSingleton.Instance;
		}

		protected override void OnResume()
		{
			base.OnResume();
			WellenorDroidSingleton.lastVisibleActivity = this;
		}

		public string localize(string key)
		{
			return skLocalization.localizedString(key);
		}
	}
}
