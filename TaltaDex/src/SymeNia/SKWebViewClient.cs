/*
 * Web view client that forwards page events to a weakly held listener. When the listener is also
 * an SKWebViewClientDelegate, it decides URL overrides and SSL errors. The override answer is
 * remembered for the last URL until a page starts or an error arrives.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Graphics;
using Android.Net.Http;
using Android.Text;
using TaltaDex;

namespace SymeNia{

	public class SKWebViewClient : WebViewClient
	{

		/// <summary>
		/// The last URL asked about and the answer given; a repeated call for the same URL returns
		/// that answer without asking the delegate again.
		/// </summary>
		protected string lastUrlCalled;
		protected bool lastShouldOverride;
		protected System.WeakReference _ActionDelegate = null;
		public SKWebViewClientListener ActionDelegate{
			get{
				return (SKWebViewClientListener)SKUtils.getWeakObject (this._ActionDelegate);
			}
			set{
				SKUtils.setWeakObject (ref this._ActionDelegate, value);
			}
		}

		public SKWebViewClient(SKWebViewClientListener ActionDelegate){
			this.ActionDelegate = ActionDelegate;
		}
		

		public override bool ShouldOverrideUrlLoading(WebView view, string url)
		{
			if (url.Equals(this.lastUrlCalled)) {
				return this.lastShouldOverride;
			}
			this.lastUrlCalled = url;

			if (this.ActionDelegate != null && this.ActionDelegate is SKWebViewClientDelegate) {
				this.lastShouldOverride = ((SKWebViewClientDelegate)this.ActionDelegate).ShouldOverrideUrlLoading (view, url);
				return this.lastShouldOverride;
			}
			// Without a deciding delegate, this web view loads the URL itself and true is
			// returned, so the navigation stays inside it.
			view.LoadUrl (url);
			this.lastShouldOverride = true;
			return this.lastShouldOverride;
		}


		public override void OnPageStarted (WebView view, string url, Bitmap favicon)
		{
			// Clearing the remembered URL lets the next override request, even for the same URL,
			// reach the delegate again.
			this.lastUrlCalled = null;
			base.OnPageStarted (view, url, favicon);
			if (this.ActionDelegate != null) {
				this.ActionDelegate.OnPageStarted (view, url, favicon);
			}
		}

		public override void OnPageFinished (WebView view, string url)
		{
			base.OnPageFinished (view, url);
			if (this.ActionDelegate != null) {
				this.ActionDelegate.OnPageFinished (view, url);
			}
		}

		public override void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error)
		{
			// With no suitable delegate the base method cancels the page load.
			if (this.ActionDelegate != null && this.ActionDelegate is SKWebViewClientDelegate) {
				((SKWebViewClientDelegate)this.ActionDelegate).OnReceivedSslError (view, handler, error);
			} else {
				base.OnReceivedSslError (view, handler, error);
			}
		}

		public override void OnReceivedError (WebView view, ClientError errorCode, string description, string failingUrl)
		{
			this.lastUrlCalled = null;
			base.OnReceivedError (view, errorCode, description, failingUrl);
			if (this.ActionDelegate != null) {
				this.ActionDelegate.OnReceivedError (view, errorCode, description, failingUrl);
			}
		}

	}
}
