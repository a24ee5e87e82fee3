using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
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
		/// <summary>
		/// The folder Picasso's downloader caches into: picasso-cache in the app's cache folder.
		/// </summary>
		static string CacheFolder {
			get { return Path.Combine(Application.Context.CacheDir.AbsolutePath, "picasso-cache"); }
		}

		/// <summary>
		/// OkHttp names a URL's cache files by the MD5 of the URL: .0 holds its headers, .1 its body.
		/// </summary>
		static string CacheFile(string url, int part)
		{
			using (var md5 = MD5.Create())
				return Path.Combine(CacheFolder, string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(url)).Select(b => b.ToString("x2"))) + "." + part);
		}

		public static RequestCreator CachedRequestFor(Context context, string url)
		{
			return WellenorDroidSingleton.Instance.GetPicasso(context).Load(url);
		}

		public static bool ExistsForUrl(string url)
		{
			return File.Exists(CacheFile(url, 1));
		}

		public static void RemoveForUrl(string url)
		{
			File.Delete(CacheFile(url, 1));
			File.Delete(CacheFile(url, 0));
		}

		public static void Purge()
		{
			foreach (string file in Directory.GetFiles(CacheFolder)) {
				File.Delete(file);
			}
		}
	}
}
