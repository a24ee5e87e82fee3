using System.IO;
using Android.App;
using Android.Content;
using Square.Picasso;

namespace Wellenor.Droid
{
	/// <summary>
	/// The magazine pages in Picasso's disk cache: requests that read it first, and the checks
	/// and removals that chapter download and clearing use.
	/// </summary>
	public static class PicassoCacheControl
	{
		static OkHttpDownloader cache;

		/// <summary>
		/// A view on the folder that the app's Picasso downloader caches into.
		/// </summary>
		static OkHttpDownloader Cache {
			get { return cache ?? (cache = new OkHttpDownloader (Application.Context, long.MaxValue)); }
		}

		public static RequestCreator CachedRequestFor (Context context, string url)
		{
			return WellenorDroidSingleton.Instance.GetPicasso (context).Load (url);
		}

		public static bool ExistsForUrl (string url)
		{
			return File.Exists (Cache.CacheFileFor (url));
		}

		public static void RemoveForUrl (string url)
		{
			File.Delete (Cache.CacheFileFor (url));
			File.Delete (Path.Combine (Cache.CacheDirectory.AbsolutePath, OkHttpDownloader.KeyFor (url) + ".0"));
		}

		public static void Purge ()
		{
			foreach (string file in Directory.GetFiles (Cache.CacheDirectory.AbsolutePath)) {
				File.Delete (file);
			}
		}
	}
}
