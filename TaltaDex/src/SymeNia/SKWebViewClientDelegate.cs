/*
 * Hooks mirroring Android WebViewClient and WebChromeClient callbacks. SKWebViewClientListener
 * only observes page start, page finish and errors; SKWebViewClientDelegate adds the two calls
 * that decide something, URL override and SSL error handling; the chrome listener receives the
 * geolocation prompt together with its callback.
 */
using Java.Lang;
using Android.Views;
using Android.Webkit;
using Android.Net.Http;
using Android.Graphics;

namespace SymeNia
{
    public interface SKWebViewClientDelegate:SKWebViewClientListener
    {
        bool ShouldOverrideUrlLoading(WebView view, string url);
        void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error);
    }
    public interface SKWebViewClientListener
    {
        void OnPageStarted(WebView view, string url, Bitmap favicon);
        void OnPageFinished(WebView view, string url);
        void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl);
    }

	public interface SKWebChromeClientListener{
		void OnGeolocationPermissionsShowPrompt (string origin, Android.Webkit.GeolocationPermissions.ICallback callback);
	}
}
