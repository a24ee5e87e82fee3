// Stand-in for Xamarin's Android.Net (Mono.Android): the connectivity the host's network flag gives.
using Android.Host;

namespace Android.Net
{
	public enum ConnectivityType { Mobile = 0, Wifi = 1 }

	public class ConnectivityManager : Java.Lang.Object
	{
		/// <summary>Wi-Fi while the host's network is on, none when it is off.</summary>
		public NetworkInfo ActiveNetworkInfo { get { return HostEnvironment.NetworkConnected ? new NetworkInfo () : null; } }
	}

	public class NetworkInfo : Java.Lang.Object
	{
		public bool IsConnected { get { return HostEnvironment.NetworkConnected; } }
		public bool IsConnectedOrConnecting { get { return IsConnected; } }
		public bool IsAvailable { get { return IsConnected; } }
		public ConnectivityType Type { get { return ConnectivityType.Wifi; } }
	}

	public class Uri : Java.Lang.Object
	{
		readonly System.Uri uri;
		readonly string text;
		Uri (string text) { this.text = text; System.Uri.TryCreate (text, System.UriKind.Absolute, out uri); }
		public static Uri Parse (string uriString) { return new Uri (uriString); }
		public string Scheme { get { return uri == null ? null : uri.Scheme; } }
		public string Host { get { return uri == null ? null : uri.Host; } }
		public string Path { get { return uri == null ? null : uri.AbsolutePath; } }
		public override string ToString () { return text; }
	}
}
