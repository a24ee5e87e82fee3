// Replacement for Square.Picasso (Xamarin binding of Square's Picasso image loader), which is not
// available here: loads drawables and HTTP URLs (HttpWebRequest, honouring the standard proxy),
// keeps an on-disk cache under the app's cache folder and puts the image into the ImageView on the
// UI thread, with callbacks, tags and cancelling.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Runtime;
using Android.Widget;

namespace Square.Picasso
{
	public interface ICallback : IJavaObject
	{
		void OnSuccess ();
		void OnError ();
	}

	public interface IDownloader : IJavaObject { }

	[Flags]
	public enum MemoryPolicy { NoCache = 1 }

	public class LruCache : Java.Lang.Object
	{
	}

	/// <summary>Fetches URLs into an on-disk cache: two files per URL, named by the MD5 of the URL as OkHttp names them, .0 with the URL and .1 with the body.</summary>
	public class OkHttpDownloader : Java.Lang.Object, IDownloader
	{
		public OkHttpDownloader (Context context) : this (context, 50L * 1024 * 1024) { }
		public OkHttpDownloader (Context context, long maxSize) : this (new Java.IO.File (context.CacheDir, "picasso-cache"), maxSize) { }
		public OkHttpDownloader (Java.IO.File cacheDir, long maxSize) { CacheDirectory = cacheDir; cacheDir.Mkdirs (); }

		Java.IO.File CacheDirectory { get; }

		static string KeyFor (string url)
		{
			using (var md5 = MD5.Create ())
				return string.Concat (md5.ComputeHash (Encoding.UTF8.GetBytes (url)).Select (b => b.ToString ("x2")));
		}

		/// <summary>The cached body of a URL (its file may not exist).</summary>
		string CacheFileFor (string url) { return System.IO.Path.Combine (CacheDirectory.AbsolutePath, KeyFor (url) + ".1"); }

		/// <summary>The body of the URL: from the cache, else from the network (and then cached).</summary>
		public byte [] Load (string url)
		{
			string file = CacheFileFor (url);
			if (File.Exists (file)) return File.ReadAllBytes (file);
			if (!HostEnvironment.NetworkConnected) throw new Java.IO.IOException ("No network: " + url);
			var request = (HttpWebRequest)WebRequest.Create (url);
			request.Timeout = 15000;
			byte [] body;
			using (var response = (HttpWebResponse)request.GetResponse ())
			using (var s = response.GetResponseStream ())
			using (var m = new MemoryStream ()) {
				s.CopyTo (m);
				body = m.ToArray ();
			}
			Directory.CreateDirectory (CacheDirectory.AbsolutePath);
			File.WriteAllText (System.IO.Path.Combine (CacheDirectory.AbsolutePath, KeyFor (url) + ".0"), url + "\n");
			File.WriteAllBytes (file, body);
			return body;
		}
	}

	public class Picasso : Java.Lang.Object
	{
		static Picasso singleton;
		internal readonly OkHttpDownloader Downloader;
		internal readonly List<RequestCreator> Running = new List<RequestCreator> ();

		Picasso (Context context, OkHttpDownloader downloader) { Context = context; Downloader = downloader ?? new OkHttpDownloader (context); }

		public Context Context { get; }

		public static Picasso With (Context context)
		{
			return singleton ?? (singleton = new Builder (context).Build ());
		}

		public static void SetSingletonInstance (Picasso picasso)
		{
			if (singleton != null) throw new Java.Lang.IllegalStateException ("Singleton instance already exists.");
			singleton = picasso;
		}

		public RequestCreator Load (int resourceId) { return new RequestCreator (this, null, resourceId); }
		public RequestCreator Load (string path) { return new RequestCreator (this, path, 0); }

		public void CancelRequest (ImageView view) { Cancel (r => r.Target == view); }
		public void CancelTag (Java.Lang.Object tag) { Cancel (r => r.TagValue != null && r.TagValue.Equals (tag)); }

		internal void Cancel (Func<RequestCreator, bool> which)
		{
			lock (Running) foreach (var r in Running.Where (which).ToList ()) { r.Cancelled = true; Running.Remove (r); }
		}

		public class Builder : Java.Lang.Object
		{
			readonly Context context;
			OkHttpDownloader downloader;
			public Builder (Context context) { this.context = context.ApplicationContext ?? context; }
			public Builder Downloader (IDownloader downloader) { this.downloader = downloader as OkHttpDownloader; return this; }
			public Picasso Build () { return new Picasso (context, downloader); }
		}
	}

	/// <summary>One image request; Into and Fetch run it (off the UI thread for URLs) and deliver on the UI thread.</summary>
	public class RequestCreator : Java.Lang.Object
	{
		readonly Picasso picasso;
		readonly string url;
		readonly int resourceId;
		internal ImageView Target;
		internal Java.Lang.Object TagValue;
		internal volatile bool Cancelled;

		internal RequestCreator (Picasso picasso, string url, int resourceId) { this.picasso = picasso; this.url = url; this.resourceId = resourceId; }

		public RequestCreator NoFade () { return this; }
		public RequestCreator Fit () { return this; }
		public RequestCreator CenterCrop () { return this; }
		public RequestCreator Tag (Java.Lang.Object tag) { TagValue = tag; return this; }
		public RequestCreator MemoryPolicy (MemoryPolicy policy, params MemoryPolicy [] additional) { return this; }

		public void Into (ImageView target) { Into (target, null); }

		public void Into (ImageView target, ICallback callback)
		{
			if (target == null) throw new Java.Lang.IllegalArgumentException ("Target must not be null.");
			picasso.CancelRequest (target);
			if (url == null && resourceId == 0) { target.SetImageDrawable (null); return; }
			Target = target;
			Run (callback);
		}

		public void Fetch (ICallback callback) { Run (callback); }

		void Run (ICallback callback)
		{
			lock (picasso.Running) picasso.Running.Add (this);
			if (resourceId != 0) {
				UiThread.Post (() => Deliver (() => picasso.Context.Resources.GetDrawable (resourceId), callback));
				return;
			}
			// A thread of its own, as Picasso's download executor: a blocked pool thread would starve
			// the pool threads that Mono's HTTP requests complete on, delaying pages for seconds.
			new System.Threading.Thread (() => {
				Drawable d = null;
				System.Exception failure = null;
				try {
					byte [] body = Body ();
					var bitmap = BitmapFactory.DecodeStream (new MemoryStream (body));
					if (bitmap == null) throw new Java.IO.IOException ("Not an image: " + url);
					d = new BitmapDrawable (bitmap) { Source = url };
				} catch (System.Exception e) {
					failure = e;
				}
				UiThread.Post (() => Deliver (() => { if (failure != null) throw failure; return d; }, callback));
			}) { IsBackground = true }.Start ();
		}

		byte [] Body ()
		{
			if (url.StartsWith ("file://")) return File.ReadAllBytes (url.Substring (7));
			if (url.StartsWith ("/")) return File.ReadAllBytes (url);
			return picasso.Downloader.Load (url);
		}

		void Deliver (Func<Drawable> image, ICallback callback)
		{
			lock (picasso.Running) {
				if (Cancelled) return;
				picasso.Running.Remove (this);
			}
			Drawable d;
			try {
				d = image ();
			} catch (System.Exception) {
				if (callback != null) callback.OnError ();
				return;
			}
			if (Target != null) Target.SetImageDrawable (d);
			if (callback != null) callback.OnSuccess ();
		}
	}
}
