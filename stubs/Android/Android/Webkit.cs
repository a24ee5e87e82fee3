// Stand-in for Xamarin's Android.Webkit and Android.Net.Http (Mono.Android): a WebView keeps its
// URL and calls its clients, with no rendering.
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Net.Http
{
	public class SslError : Java.Lang.Object
	{
		/// <summary>
		/// The primary error is dropped; Android's SslError keeps it and reports it through its
		/// primary-error getter.
		/// </summary>
		public SslError (int primaryError, string url) { Url = url; }
		public string Url { get; }
	}
}

namespace Android.Webkit
{
	public enum ClientError { HostLookup = -2 }

	public class WebSettings : Java.Lang.Object
	{
		public static string GetDefaultUserAgent (Context context)
		{
			// Android's default user agent also names WebKit and the browser engine; this one
			// stops after the device model.
			return "Mozilla/5.0 (Linux; Android " + Android.OS.Build.VERSION.Release + "; " + Android.OS.Build.Model + ")";
		}

		public bool JavaScriptEnabled { get; set; }
	}

	public class SslErrorHandler : Java.Lang.Object
	{
		/// <summary>null until the handler is answered, then whether the load goes on.</summary>
		public bool? Proceeded { get; private set; }
		public virtual void Proceed () { Proceeded = true; }
		public virtual void Cancel () { Proceeded = false; }
	}

	public static class GeolocationPermissions
	{
		public interface ICallback : Android.Runtime.IJavaObject
		{
			void Invoke (string origin, bool allow, bool retain);
		}
	}

	public class WebView : ViewGroup
	{
		public WebView (Context context) : base (context) { }

		public string Url { get; private set; }
		public WebSettings Settings { get; } = new WebSettings ();
		public WebViewClient WebViewClient { get; private set; }
		public WebChromeClient WebChromeClient { get; private set; }

		public void SetWebViewClient (WebViewClient client) { WebViewClient = client; }
		public void SetWebChromeClient (WebChromeClient client) { WebChromeClient = client; }

		/// <summary>Loads a URL: the page starts and finishes at once, as nothing is rendered.</summary>
		public virtual void LoadUrl (string url)
		{
			Url = url;
			if (WebViewClient != null) {
				WebViewClient.OnPageStarted (this, url, null);
				WebViewClient.OnPageFinished (this, url);
			}
		}
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) { return false; }
		public virtual void OnPageStarted (WebView view, string url, Bitmap favicon) { }
		public virtual void OnPageFinished (WebView view, string url) { }
		public virtual void OnReceivedSslError (WebView view, SslErrorHandler handler, Android.Net.Http.SslError error) { handler.Cancel (); }
		public virtual void OnReceivedError (WebView view, ClientError errorCode, string description, string failingUrl) { }
	}

	public class WebChromeClient : Java.Lang.Object
	{
		public virtual void OnGeolocationPermissionsShowPrompt (string origin, GeolocationPermissions.ICallback callback) { }
	}
}
