// Stands in for com.eltarel.transitions.core.TransitionData (Java): the source view's rectangle on screen and the image file, to and from a Bundle.
using Android.Content;
using Android.OS;

namespace EltarelTransitions
{
	public class TransitionData
	{
		public const string ExtraImageLeft = ".left", ExtraImageTop = ".top", ExtraImageWidth = ".width", ExtraImageHeight = ".height", ExtraImagePath = ".imageFilePath";

		public string imageFilePath;
		public int thumbnailLeft, thumbnailTop, thumbnailWidth, thumbnailHeight;
		readonly string prefix;

		public TransitionData (Context context, int left, int top, int width, int height, string imageFilePath)
		{
			prefix = context.PackageName;
			thumbnailLeft = left;
			thumbnailTop = top;
			thumbnailWidth = width;
			thumbnailHeight = height;
			this.imageFilePath = imageFilePath;
		}

		public TransitionData (Context context, Bundle bundle)
		{
			prefix = context.PackageName;
			thumbnailLeft = bundle.GetInt (prefix + ExtraImageLeft);
			thumbnailTop = bundle.GetInt (prefix + ExtraImageTop);
			thumbnailWidth = bundle.GetInt (prefix + ExtraImageWidth);
			thumbnailHeight = bundle.GetInt (prefix + ExtraImageHeight);
			imageFilePath = bundle.GetString (prefix + ExtraImagePath);
		}

		public Bundle GetBundle ()
		{
			var b = new Bundle ();
			Put (b);
			return b;
		}

		internal void Put (Bundle b)
		{
			b.PutInt (prefix + ExtraImageLeft, thumbnailLeft);
			b.PutInt (prefix + ExtraImageTop, thumbnailTop);
			b.PutInt (prefix + ExtraImageWidth, thumbnailWidth);
			b.PutInt (prefix + ExtraImageHeight, thumbnailHeight);
			b.PutString (prefix + ExtraImagePath, imageFilePath);
		}
	}
}
