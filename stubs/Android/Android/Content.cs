// Stand-in for Xamarin's Android.Content, Android.Content.Res and Android.Content.PM (Mono.Android).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Host;
using Android.Views;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string WindowService = "window";
		public const string ConnectivityService = "connectivity";
		public const string LayoutInflaterService = "layout_inflater";

		public abstract Android.Content.Res.AssetManager Assets { get; }
		public abstract Android.Content.Res.Resources Resources { get; }
		public abstract string PackageName { get; }
		public abstract Java.IO.File FilesDir { get; }
		public abstract Java.IO.File CacheDir { get; }
		public abstract Android.Content.PM.PackageManager PackageManager { get; }
		public abstract Android.Content.PM.ApplicationInfo ApplicationInfo { get; }
		public abstract Java.Lang.Object GetSystemService (string name);

		public virtual Context ApplicationContext { get { return Android.App.Application.Context; } }

		public string GetString (int resId) { return Resources.GetString (resId); }
		public virtual void StartActivity (Intent intent) { Android.Host.Activities.Start (intent); }
	}

	/// <summary>A context over the host: the app's assets, resources and private folders.</summary>
	public class ContextWrapper : Context
	{
		static Android.Content.Res.AssetManager assets;
		static Android.Content.Res.Resources resources;

		public override Android.Content.Res.AssetManager Assets { get { return assets ?? (assets = new Android.Content.Res.AssetManager ()); } }
		public override Android.Content.Res.Resources Resources { get { return resources ?? (resources = new Android.Content.Res.Resources ()); } }
		public override string PackageName { get { return HostEnvironment.PackageName; } }
		public override Java.IO.File FilesDir { get { return Folder ("files"); } }
		public override Java.IO.File CacheDir { get { return Folder ("cache"); } }
		public override Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.PackageManager ();
		public override Android.Content.PM.ApplicationInfo ApplicationInfo { get; } = new Android.Content.PM.ApplicationInfo ();

		public override Java.Lang.Object GetSystemService (string name)
		{
			if (name == WindowService) return new WindowManagerImpl ();
			if (name == ConnectivityService) return new Android.Net.ConnectivityManager ();
			if (name == LayoutInflaterService) return LayoutInflater.From (this);
			return null;
		}

		static Java.IO.File Folder (string name)
		{
			var f = new Java.IO.File (Path.Combine (HostEnvironment.DataDirectory, name));
			f.Mkdirs ();
			return f;
		}
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public Intent () { Extras = new Android.OS.Bundle (); }
		public Intent (Context context, Type type) : this () { Component = type; }
		/// <summary>
		/// The action is dropped in this stub, unlike Android, whose Intent keeps it as its Action.
		/// </summary>
		public Intent (string action, Android.Net.Uri uri) : this () { Data = uri; }
		public Android.Net.Uri Data { get; set; }
		public Type Component { get; }
		public Android.OS.Bundle Extras { get; }
		public Intent PutExtra (string name, string value) { Extras.PutString (name, value); return this; }
		public string GetStringExtra (string name) { return Extras.GetString (name); }
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum PackageInfoFlags { }

	public class PackageManager : Java.Lang.Object
	{
		/// <summary>
		/// Any package name gives a PackageInfo here, unlike Android, which throws
		/// NameNotFoundException for a package that is not installed.
		/// </summary>
		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			return new PackageInfo { PackageName = packageName, VersionName = HostEnvironment.VersionName };
		}
	}

	public class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; }
	}

	public class ApplicationInfo : Java.Lang.Object
	{
		/// <summary>Resource.String.app_name of the app, or 0 where it has none.</summary>
		public int LabelRes {
			get {
				var s = HostEnvironment.ResourceType == null ? null : HostEnvironment.ResourceType.GetNestedType ("String");
				var f = s == null ? null : s.GetField ("app_name");
				return f == null ? 0 : (int)f.GetValue (null);
			}
		}
	}
}

namespace Android.Content.Res
{
	public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

	public class Configuration : Java.Lang.Object
	{
		public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
		public Orientation Orientation { get { return HostEnvironment.IsLandscape ? Orientation.Landscape : Orientation.Portrait; } }
	}

	/// <summary>The app's Assets/ folder.</summary>
	public class AssetManager : Java.Lang.Object
	{
		public string PathOf (string name)
		{
			return Path.Combine (HostEnvironment.AppDirectory, "Assets", name.Replace ('\\', '/'));
		}

		public Stream Open (string name)
		{
			string path = PathOf (name);
			if (!File.Exists (path)) throw new Java.IO.FileNotFoundException (name);
			return File.OpenRead (path);
		}
	}

	/// <summary>The app's Resources/ folder, with ids from its Resource class.</summary>
	public class Resources : Java.Lang.Object
	{
		public class NotFoundException : Java.Lang.RuntimeException
		{
			public NotFoundException (string message) : base (message) { }
		}

		static readonly Dictionary<string, string> kinds = new Dictionary<string, string> {
			{ "string", "String" }, { "bool", "Boolean" }, { "color", "Color" }, { "dimen", "Dimension" },
			{ "integer", "Integer" }, { "array", "Array" }, { "drawable", "Drawable" }, { "mipmap", "Mipmap" },
			{ "layout", "Layout" }, { "id", "Id" }, { "style", "Style" }, { "font", "Font" }
		};

		public Configuration Configuration { get; } = new Configuration ();
		public Android.Util.DisplayMetrics DisplayMetrics { get { return new Android.Util.DisplayMetrics (); } }

		/// <summary>The id of a resource by its name and kind, 0 where the app has none.</summary>
		public int GetIdentifier (string name, string defType, string defPackage)
		{
			string kind;
			// defPackage is ignored in this stub; Android looks the name up in that package.
			if (HostEnvironment.ResourceType == null || name == null || !kinds.TryGetValue (defType, out kind)) return 0;
			var t = HostEnvironment.ResourceType.GetNestedType (kind);
			var f = t == null ? null : t.GetField (name);
			return f == null ? 0 : (int)f.GetValue (null);
		}

		/// <summary>The kind and name of a resource id, as in ("string", "app_name").</summary>
		public KeyValuePair<string, string> NameOf (int id)
		{
			if (HostEnvironment.ResourceType != null) {
				foreach (var kind in kinds) {
					var t = HostEnvironment.ResourceType.GetNestedType (kind.Value);
					if (t == null) continue;
					foreach (var f in t.GetFields (BindingFlags.Public | BindingFlags.Static))
						if (f.FieldType == typeof (int) && (int)f.GetValue (null) == id)
							return new KeyValuePair<string, string> (kind.Key, f.Name);
				}
			}
			throw new NotFoundException ("Resource ID #0x" + id.ToString ("x"));
		}

		/// <summary>The folders of a kind (values, layout, drawable...) that fit the screen, the most qualified last.</summary>
		public static IEnumerable<string> FoldersOf (string kind)
		{
			string root = Path.Combine (HostEnvironment.AppDirectory, "Resources");
			if (!Directory.Exists (root)) return new string [0];
			return Directory.GetDirectories (root)
				.Where (d => { var n = Path.GetFileName (d); return (n == kind || n.StartsWith (kind + "-")) && HostEnvironment.QualifiersHold (n); })
				.OrderBy (d => Path.GetFileName (d).Split ('-').Length).ThenBy (d => d, StringComparer.Ordinal);
		}

		/// <summary>The value of a values/ entry (string, bool, color, dimen, integer) by kind and name.</summary>
		public string ValueOf (string kind, string name)
		{
			string result = null;
			foreach (var dir in FoldersOf ("values"))
				foreach (var file in Directory.GetFiles (dir, "*.xml"))
					foreach (var e in XDocument.Load (file).Root.Elements ())
						if ((string)e.Attribute ("name") == name && (e.Name.LocalName == kind || (e.Name.LocalName == "item" && (string)e.Attribute ("type") == kind)))
							result = e.Value;
			if (result == null) throw new NotFoundException (kind + "/" + name);
			return result.StartsWith ("@") ? ValueOf (result.Substring (1).Split ('/') [0], result.Split ('/') [1]) : result;
		}

		public string GetString (int id)
		{
			var n = NameOf (id);
			// A bool reads as "true" or "false", as Android coerces it.
			if (n.Key == "bool") return GetBoolean (id) ? "true" : "false";
			// Only \' and \n are unescaped in this stub; Android also unescapes others, such as \"
			// and \t.
			return ValueOf (n.Key, n.Value).Replace ("\\'", "'").Replace ("\\n", "\n");
		}

		public Android.Graphics.Drawables.Drawable GetDrawable (int id) { var n = NameOf (id); return Android.Host.Inflater.DrawableOf (n.Key, n.Value); }
		public bool GetBoolean (int id) { return ValueOf ("bool", NameOf (id).Value).Trim () == "true"; }
	}
}
