// Stand-in for Xamarin's Android.Media (Mono.Android): the EXIF orientation of a JPEG file.
using System;
using System.IO;

namespace Android.Media
{
	public enum Orientation { Normal = 1, Rotate180 = 3, Rotate90 = 6, Rotate270 = 8 }

	public class ExifInterface : Java.Lang.Object
	{
		public const string TagOrientation = "Orientation";

		readonly int orientation = -1;

		/// <summary>Reads the Orientation tag (0x0112) from the JPEG's APP1 Exif segment.</summary>
		public ExifInterface (string filename)
		{
			using (var s = File.OpenRead (filename)) {
				if (s.ReadByte () != 0xFF || s.ReadByte () != 0xD8) return;
				while (true) {
					int ff = s.ReadByte (), marker = s.ReadByte ();
					if (ff != 0xFF || marker < 0 || marker == 0xDA) return;
					int length = s.ReadByte () << 8 | s.ReadByte ();
					if (length < 2) return;
					byte [] seg = new byte [length - 2];
					if (s.Read (seg, 0, seg.Length) < seg.Length) return;
					if (marker == 0xE1 && seg.Length > 14 && seg [0] == 'E' && seg [1] == 'x' && seg [2] == 'i' && seg [3] == 'f') {
						orientation = ReadOrientation (seg, 6);
						return;
					}
				}
			}
		}

		static int ReadOrientation (byte [] b, int tiff)
		{
			bool little = b [tiff] == 'I';
			Func<int, int, int> read = (at, n) => {
				int v = 0;
				for (int i = 0; i < n; i++) v |= b [at + i] << (8 * (little ? i : n - 1 - i));
				return v;
			};
			int ifd = tiff + read (tiff + 4, 4);
			if (ifd + 2 > b.Length) return -1;
			int count = read (ifd, 2);
			for (int i = 0; i < count; i++) {
				int entry = ifd + 2 + i * 12;
				if (entry + 12 > b.Length) return -1;
				if (read (entry, 2) == 0x0112) return read (entry + 8, 2);
			}
			return -1;
		}

		public int GetAttributeInt (string tag, int defaultValue)
		{
			// Only the Orientation tag is read; any other tag gives defaultValue here, unlike
			// Android's ExifInterface, which reads the file's other Exif tags too.
			return tag == TagOrientation && orientation >= 0 ? orientation : defaultValue;
		}
	}
}
