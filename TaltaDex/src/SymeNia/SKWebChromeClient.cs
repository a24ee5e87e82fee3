/*
 * Chrome client that passes geolocation permission prompts to a weakly held listener. When no
 * listener is set or it has been collected, the base WebChromeClient handles the prompt.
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
	public class SKWebChromeClient : WebChromeClient
	{
		protected System.WeakReference _ActionDelegate = null;
		public SKWebChromeClientListener ActionDelegate{
			get{
				return (SKWebChromeClientListener)SKUtils.getWeakObject (this._ActionDelegate);
			}
			set{
				SKUtils.setWeakObject (ref this._ActionDelegate, value);
			}
		}

		public SKWebChromeClient(SKWebChromeClientListener ActionDelegate){
			this.ActionDelegate = ActionDelegate;
		}


		public override void OnGeolocationPermissionsShowPrompt (string origin, GeolocationPermissions.ICallback callback)
		{
			if (this.ActionDelegate != null) {
				this.ActionDelegate.OnGeolocationPermissionsShowPrompt (origin, callback);
			} else {
				base.OnGeolocationPermissionsShowPrompt (origin, callback);
			}
		}

	}
}
