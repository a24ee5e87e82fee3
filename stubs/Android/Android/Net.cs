// Stand-in for Xamarin's Android.Net (Mono.Android): the connectivity the host's network flag gives.
using Android.Host;

namespace Android.Net
{
	public class ConnectivityManager : Java.Lang.Object
	{
		/// <summary>Wi-Fi while the host's network is on, none when it is off.</summary>
		public NetworkInfo ActiveNetworkInfo { get { return HostEnvironment.NetworkConnected ? new NetworkInfo () : null; } }
	}

	public class NetworkInfo : Java.Lang.Object
	{
		public bool IsConnected { get { return HostEnvironment.NetworkConnected; } }
	}

	public class Uri : Java.Lang.Object
	{
		readonly string text;
		Uri (string text) { this.text = text; }
		public static Uri Parse (string uriString) { return new Uri (uriString); }
		public override string ToString () { return text; }
	}
}
