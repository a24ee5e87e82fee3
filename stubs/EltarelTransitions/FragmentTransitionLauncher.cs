// Stands in for com.eltarel.transitions.fragment.FragmentTransitionLauncher (Java): records the source view and image, and puts them into a fragment's arguments.
using System.IO;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;

namespace EltarelTransitions
{
	public class FragmentTransitionLauncher
	{
		readonly Context context;
		View from;
		Bitmap image;

		FragmentTransitionLauncher (Context context) { this.context = context; }

		public static FragmentTransitionLauncher With (Context context) { return new FragmentTransitionLauncher (context); }
		public FragmentTransitionLauncher From (View view) { from = view; return this; }
		public FragmentTransitionLauncher Image (Bitmap bitmap) { image = bitmap; return this; }
		public void Prepare (Android.App.Fragment fragment) { fragment.Arguments = Put (fragment.Arguments); }
		public void Prepare (Android.Support.V4.App.Fragment fragment) { fragment.Arguments = Put (fragment.Arguments); }

		Bundle Put (Bundle arguments)
		{
			var at = new int [2];
			from.GetLocationOnScreen (at);
			var b = arguments ?? new Bundle ();
			new TransitionData (context, at [0], at [1], from.Width, from.Height, Save ()).Put (b);
			return b;
		}

		/// <summary>Writes the image to the cache folder as PNG (its header: the stand-in's bitmaps hold no pixels).</summary>
		string Save ()
		{
			if (image == null) return null;
			Directory.CreateDirectory (context.CacheDir.AbsolutePath);
			var path = System.IO.Path.Combine (context.CacheDir.AbsolutePath, "transition_image.png");
			using (var w = new BinaryWriter (File.Create (path))) {
				w.Write (new byte [] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R' });
				foreach (var v in new [] { image.Width, image.Height }) w.Write (new [] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
				w.Write (new byte [] { 8, 6, 0, 0, 0, 0, 0, 0, 0 });
			}
			return path;
		}
	}
}
