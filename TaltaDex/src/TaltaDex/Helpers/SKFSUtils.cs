/*
 * Static path and file helpers over System.IO and the app's packaged assets. Each operation that
 * touches the file system first runs NormalizePath, so either slash style is accepted, and then
 * calls System.IO. The delete, move, copy and size helpers catch exceptions and report failure as
 * false or 0 instead of throwing. The string helpers split and join paths on the platform
 * separator, and the IsFile* checks classify a file by matching its extension, case-insensitively,
 * against the fixed tables below.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Java.IO;

namespace TaltaDex.Helpers
{
	public class SKFSUtils
	{

		// static data
		protected static string[] imageExtensions = { ".PNG",".JPG",".JPEG",".BMP",".GIF" };
		protected static string[] audioExtensions = { ".WAV",".MID",".MIDI",".WMA",".MP3",".OGG",".RMA" };
		protected static string[] videoExtensions = { ".WEBM",".AVI",".MP4",".DIVX",".WMV" };


		public static char DirectorySeparatorChar {
			get {
				return Path.DirectorySeparatorChar;
			}
		}

		public static string DirectorySeparatorString {
			get {
				return DirectorySeparatorChar.ToString();
			}
		}


		public SKFSUtils()
		{
		}


		/// <summary>
		/// Adds a separator only when path lacks a trailing one: with '/' as separator, "docs" and
		/// "docs/" both give "docs/x" for component "x". A null argument yields an empty string,
		/// not null.
		/// </summary>
		public static string AppendPathComponent(string path, string component) {
			SKLog.debug("[SKFSUtils] AppendComponent: " + component + " to path: " + path);
			if (path != null && component != null) {
				if(!path.EndsWith(DirectorySeparatorString, StringComparison.InvariantCulture)) {
					return path + DirectorySeparatorString + component;
				}
				else {
					return path + component;
				}

			}
			return "";
		}



		/// <summary>
		/// Cuts at the last separator, so "a/b/c" gives "a/b". Null, a path with no separator, or
		/// one whose only separator is at index 0 (such as "/c") comes back unchanged.
		/// </summary>
		public static string DirectoryComponent(string filePath) {
			if(filePath != null) {
				var pos = filePath.LastIndexOf(DirectorySeparatorString, StringComparison.InvariantCulture);
				if(pos > 0) {
					return filePath.Substring(0, pos);
				}
			}
			return filePath;
		}

		/// <summary>
		/// One trailing separator is dropped first, so "a/b/" gives "b": LastIndexOf finds 1, pos
		/// becomes 2, and one character is taken. With no separator LastIndexOf gives -1, pos
		/// becomes 0, and the whole string returns.
		/// </summary>
		public static string LastPathComponent(string path) {
			if(path != null) {
				if(path.EndsWith (DirectorySeparatorString, StringComparison.InvariantCulture)) {
					path = path.Substring(0,path.Length-1);
				}
				var pos = path.LastIndexOf(DirectorySeparatorString, StringComparison.InvariantCulture);
				pos++;
				return path.Substring(pos, path.Length-pos);
			}
			return "";
		}


		public static string FileExtension(string filename) {
			return Path.GetExtension(filename);
		}

		public static string RemoveExtension(string filename) {
			return Path.GetFileNameWithoutExtension(filename);
		}


		/// <summary>
		/// Rewrites the other slash style to the platform separator; where that is '/', every
		/// backslash becomes '/'. Null and empty strings pass through unchanged.
		/// </summary>
		public static string NormalizePath(string path) {
			if(!string.IsNullOrEmpty(path)) {
				switch(DirectorySeparatorChar)
				{ 
				case '/':
					return path.Replace('\\',DirectorySeparatorChar);
				case '\\':
					return path.Replace('/',DirectorySeparatorChar);
				default:
					break;
				}
			}
			return path;
		}

		public static bool IsAbsolutePath(string path) {
			return !string.IsNullOrEmpty(path) && Path.IsPathRooted(path);
		}


		public static bool FileExistsAtPath(string path) {
			bool res = false;
			if(path != null) {
				path = NormalizePath(path);

				// File.Exists returns false for directories as well as for missing files.
				res = System.IO.File.Exists(path);
				SKLog.debug("[SKFSUtils] File " + (res ? "" : "NOT ") + "EXISTS at path: " + path);
			}
			return res;
		}


		public static bool DeleteFileAtPath(string path) {
			path = NormalizePath(path);
			SKLog.debug("[SKFSUtils] Deleting File At Path: " + path);
			if(path != null) {
				try { 
					System.IO.File.Delete(path);
					return true;
				}
				catch(Exception) {
				}
			}
			return false;
		}

		public static bool DeleteFolderAtPath(string path, bool recursive) {
			path = NormalizePath(path);
			SKLog.debug("[SKFSUtils] Deleting Folder At Path: " + path);
			if(path != null) {
				try { 
					// With recursive false, a non-empty folder throws and the method returns
					// false.
					System.IO.Directory.Delete(path, recursive);
					return true;
				}
				catch(Exception) {
				}
			}
			return false;
		}

		public static bool CreateFordersAtPath(string path) {
			path = NormalizePath(path);
			SKLog.debug("[SKFSUtils] Creating Forders At Path: " + path);
			// Only the parent of path is created, since GetDirectoryName drops the last component.
			// For example, "a/b/c.txt" creates "a/b", while a folder path ending in a separator,
			// such as "a/b/", creates that folder.
			return path != null && System.IO.Directory.CreateDirectory(Path.GetDirectoryName(path)).Exists;
		}

		public static DateTime GetLastModifyTimeForFileAtPath(string path) {
			if(path != null) {
				path = NormalizePath(path);

				// For a missing file System.IO returns a fixed placeholder time instead of
				// throwing. Only a null path gives DateTime(0) here.
				return System.IO.File.GetLastWriteTime(path);
			}
			return new DateTime(0);
		}

		public static DateTime? GetNullableLastModifyTimeForFileAtPath(string path) {
			if(path != null) {
				path = NormalizePath(path);
				return System.IO.File.GetLastWriteTime (path);
			}
			return null;
		}

		public static DateTime GetCreationTimeForFileAtPath(string path) {
			if (path != null) {
				path = NormalizePath(path);
				return System.IO.File.GetCreationTime(path);
			}
			return new DateTime(0);
		}


		public static DateTime GetLastAccessTimeForFileAtPath(string path) {
			if (path != null) {
				path = NormalizePath(path);
				return System.IO.File.GetLastAccessTime(path);
			}
			return new DateTime(0);
		}




		public static long GetFileSizeForFileAtPath(string path) {
			if(path != null) {
				path = NormalizePath(path);
				try {
					// FileInfo.Length throws for a missing file. That is logged and reported as
					// size 0, the same as an empty file.
					var fi = new System.IO.FileInfo (path);
					if (fi != null) {
						return fi.Length;
					}
				} catch (Exception e) {
					SKLog.log (e);
				}
			}
			return 0;
		}

		public static bool MoveFile(string sourcePath, string destinationPath,bool overwrite = true) {
			sourcePath = NormalizePath(sourcePath);
			destinationPath = NormalizePath(destinationPath);
			SKLog.debug("[SKFSUtils] MoveFile FROM "+sourcePath+" TO "+destinationPath);
			if(!string.IsNullOrEmpty(sourcePath) && !string.IsNullOrEmpty(destinationPath)) {
				try {
					if(overwrite) {
						// Deleting first is what lets the move replace the destination. With
						// overwrite false, an existing destination makes File.Move throw, and the
						// method returns false.
						DeleteFileAtPath(destinationPath);
					}
					System.IO.File.Move(sourcePath,destinationPath);
				}
				catch(Exception e){
					SKLog.log(e);
					return false;
				}
				return true;
			}
			return false;
		}

		public static bool CopyFile(string sourcePath, string destinationPath,bool overwrite = true) {
			sourcePath = NormalizePath(sourcePath);
			destinationPath = NormalizePath(destinationPath);
			SKLog.debug("[SKFSUtils] CopyFile FROM "+sourcePath+" TO "+destinationPath);

			if(!string.IsNullOrEmpty(sourcePath) && !string.IsNullOrEmpty(destinationPath)) {
				try {
					if(overwrite) {
						// File.Copy is called without its own overwrite flag, so an existing
						// destination fails unless this delete removed it.
						DeleteFileAtPath(destinationPath);
					}
					System.IO.File.Copy(sourcePath,destinationPath);

				}
				catch(Exception e){
					SKLog.log(e);
					return false;
				}
				return true;
			}
			return false;
		}

		public static bool CopyFileFromResource(string resourcePath, string destinationPath,bool overwrite = true) {
			resourcePath = NormalizePath(resourcePath);
			destinationPath = NormalizePath(destinationPath);
			SKLog.debug("[SKFSUtils] CopyFile FROM resource "+resourcePath+" TO "+destinationPath);
			try {
				// The asset is opened before the destination is checked, so a missing asset fails
				// without touching the destination. An existing destination with overwrite false
				// returns false.
				using(var inputFile = OpenBinaryStreamFromResource(resourcePath))
				{
					if(FileExistsAtPath(destinationPath)) {
						if(overwrite) 
							DeleteFileAtPath(destinationPath);
						else 
							return false;
					}
					using(var writer = new BinaryWriter(new FileStream(destinationPath, System.IO.FileMode.Create)))
					{
						byte[] buf = new byte[1024];
						int num=0;
						// Copies in 1 KB chunks until Read returns 0 at end of stream.
						while((num = inputFile.Read(buf,0,buf.Length)) > 0)
							writer.Write(buf,0,num);
					}
					return true;
				}

			}
			catch(Exception e) {
				SKLog.log(e);
			}
			return false;
		}

		public static bool IsFileImage(string path) {
			// Path.GetExtension("photo.jpg") is ".jpg", which is upper-cased to ".JPG" and found.
			// A name without an extension gives an empty string and false. The path must not be
			// null, because the null extension would then be upper-cased.
			return System.Array.IndexOf(imageExtensions, Path.GetExtension(path).ToUpperInvariant()) != -1;
		}
		public static bool IsFileAudio(string path) {
			return System.Array.IndexOf(audioExtensions, Path.GetExtension(path).ToUpperInvariant()) != -1;
		}
		public static bool IsFileVideo(string path) {
			return System.Array.IndexOf(videoExtensions, Path.GetExtension(path).ToUpperInvariant()) != -1;
		}
		public static bool IsFilePdf(string path) {
			return ".PDF".CompareTo(Path.GetExtension(path).ToUpperInvariant()) == 0;
		}



		public static StreamReader OpenStreamFromResource(string resourcePath) {
			resourcePath = NormalizePath(resourcePath);
			// Assets.Open reads from the app package's assets, so resourcePath is relative to the
			// assets root. The caller owns the returned reader and must dispose it.
			return new StreamReader(Application.Context.Assets.Open(resourcePath));
		}

		public static BinaryReader OpenBinaryStreamFromResource(string resourcePath) {
			resourcePath = NormalizePath(resourcePath);
			return new BinaryReader(Application.Context.Assets.Open(resourcePath));
		}

		public static string[] GetAllFilesNameInPath(string path) {
			path = NormalizePath (path);
			// Returns full paths of the files directly inside path, without subfolders. A missing
			// folder throws to the caller.
			return System.IO.Directory.GetFiles(path);
		}


	}
}
