using Android.App;
using Android.OS;
using Android.Webkit;
using SymeNia;

namespace Wellenor.Droid
{
	/// <summary>
	/// Shows the web page whose address is in the "urlToOpen" extra.
	/// </summary>
	[Activity (Label = "Wellenor")]
	public class WebViewActivity : BaseActivity
	{
		public WebView webView { get; protected set; }

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			webView = new WebView(this);
			webView.Settings.JavaScriptEnabled = true;
			webView.SetWebViewClient(new SKWebViewClient(null));
			webView.SetWebChromeClient(new SKWebChromeClient(null));
			SetContentView(webView);
			webView.LoadUrl(Intent.GetStringExtra("urlToOpen"));
		}
	}
}
