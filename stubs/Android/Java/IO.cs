// Stand-in for Xamarin's Java.IO, Java.Util and sibling bindings (Mono.Android) over System.IO.
using System;

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File (string path) { AbsolutePath = System.IO.Path.GetFullPath (path); }
		public File (File dir, string name) : this (System.IO.Path.Combine (dir.AbsolutePath, name)) { }
		public string AbsolutePath { get; }
		/// <summary>
		/// Always true in this stub; Java's mkdirs returns false when the directory already exists.
		/// </summary>
		public bool Mkdirs () { System.IO.Directory.CreateDirectory (AbsolutePath); return true; }
		public override string ToString () { return AbsolutePath; }
	}

	/// <summary>An open file; its descriptor is the stream itself.</summary>
	public class FileDescriptor : Java.Lang.Object
	{
		public FileDescriptor (System.IO.Stream stream) { Stream = stream; }
		public System.IO.Stream Stream { get; }
	}

	public class FileInputStream : Java.Lang.Object
	{
		public FileInputStream (File file)
		{
			if (!System.IO.File.Exists (file.AbsolutePath))
				throw new FileNotFoundException (file.AbsolutePath);
			FD = new FileDescriptor (System.IO.File.OpenRead (file.AbsolutePath));
		}
		public FileDescriptor FD { get; }
		public void Close () { FD.Stream.Dispose (); }
	}

	public class IOException : Java.Lang.Exception
	{
		public IOException (string message) : base (message) { }
	}

	public class FileNotFoundException : IOException
	{
		public FileNotFoundException (string message) : base (message) { }
	}
}

namespace Java.Util
{
	public class Locale : Java.Lang.Object
	{
		public Locale (string language, string country = "") { Language = language; Country = country; }
		public string Language { get; }
		public string Country { get; }
		/// <summary>
		/// Fixed to it_IT here, whatever the host; Java starts from the system locale.
		/// </summary>
		public static Locale Default { get; set; } = new Locale ("it", "IT");
		public override string ToString () { return string.IsNullOrEmpty (Country) ? Language : Language + "_" + Country; }
	}
}

// Namespaces that the project names with using only.
namespace Java.Util.Zip { class Names { } }
namespace Java.Text { class Names { } }
namespace Java.Net { class Names { } }
