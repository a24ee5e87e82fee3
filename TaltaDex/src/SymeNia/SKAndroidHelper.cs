/*
 * Static Android utilities for color parsing and inversion, bitmap decoding with downsampling and
 * EXIF rotation, unit and screen-size conversion, resource lookup by file name, and an error
 * dialog. The stream and path decoders use the same decode options and the same retry scheme. The
 * temp-file variant routes a stream through bitmapFromPath so that orientation handling is
 * applied. Decoding failures are logged and return null rather than throwing, and an out-of-memory
 * failure also triggers a garbage collection.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Json;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Widget;
using Android.OS;
using Android.Util;
using Android.Runtime;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Database;
using Android.Net.Http;
using Android.Webkit;
using Android.Views;

using Java.IO;
using Java.Util.Zip;
using Java.Text;
using Java.Lang.Reflect;
using Java.Lang;

using TaltaDex;
using TaltaDex.Helpers;
using TaltaDex.UI;

namespace SymeNia{
	public class SKAndroidHelper
	{
		public SKAndroidHelper ()
		{
		}

		/// <summary>
		/// The leading '#' is optional; any parse failure is logged and returns opaque black.
		/// </summary>
		public static Android.Graphics.Color HexToColor(string hexColor)
		{
			try{
				// A three-digit value is read as #RGB: each digit is doubled, so "abc" (or "#abc")
				// becomes "aabbcc" (or "#aabbcc").
				if(hexColor.TrimStart('#').Length == 3){
					hexColor = System.Text.RegularExpressions.Regex.Replace(hexColor, "[^#]", "$0$0");
				}
				if(hexColor.StartsWith("#")){
					return Android.Graphics.Color.ParseColor(hexColor);
				} else {
					return Android.Graphics.Color.ParseColor("#" + hexColor);
				}
			} catch(System.Exception e){
				SKLog.log(e);
			}
			return Android.Graphics.Color.Black;
		}

		public static Android.Graphics.Color InvertedColor(Android.Graphics.Color color){
			long originalColor = color.ToArgb();
			// Inverts the RGB channels and keeps alpha: the subtraction flips the low 24 bits, and
			// the OR puts the original alpha byte back. For example, 0x40FF0000 gives 0xFFFFFFFF -
			// 0xFFFF0000 = 0x0000FFFF, then OR 0x40000000 gives 0x4000FFFF.
			long newColor = 0xFFFFFFFF - (originalColor | 0xFF000000) | (originalColor & 0xFF000000);
			return new Android.Graphics.Color((int)newColor);
		}

		/// <summary>
		/// Copies the stream into one fixed cache file and decodes it with bitmapFromPath, so EXIF
		/// rotation applies; each call overwrites that same file. A null stream or any failure
		/// returns null.
		/// </summary>
		public static Android.Graphics.Bitmap bitmapFromStreamTemp(Stream stream, int reduceRatio = 2, bool autoReduceRatio = false){

			if (stream != null) {
				try{

					string path = SKFSUtils.AppendPathComponent (SKCostants.CachePath, "tmpImage.tmp");
					using(System.IO.FileStream outputFile = new FileStream(path, FileMode.Create, FileAccess.Write))
					{
						stream.CopyTo(outputFile);
					}
					return SKAndroidHelper.bitmapFromPath (path, reduceRatio, autoReduceRatio);

				} catch(System.Exception e){
					SKLog.log(e);
					if (e is OutOfMemoryException) {
						System.GC.Collect ();
					}
				}
			}
			return null;
		}

		public static Bitmap bitmapFromStream(System.IO.Stream stream, int reduceRatio = 2, bool autoReduceRatio = false){

			Bitmap bitmap = null;
			if (stream != null) {

				try{
					Android.Graphics.BitmapFactory.Options options = new Android.Graphics.BitmapFactory.Options();
					options.InPurgeable = true;
					options.InInputShareable = true;
					// InSampleSize n makes the decoder keep about 1/n of the width and height, so
					// with 2 a 4000x3000 image comes out near 2000x1500. A ratio of 0 or less
					// keeps the full size.
					if(reduceRatio > 0){
						options.InSampleSize = reduceRatio;
					}

					bitmap = Android.Graphics.BitmapFactory.DecodeStream(stream, null, options);
				}catch(System.Exception e){
					SKLog.log(e);
					if (e is OutOfMemoryException) {
						System.GC.Collect ();
					}
				}
			}

			// The failed decode has consumed the stream, so it must be seekable and is rewound
			// before retrying at double the sample size. Starting from 2, the attempts are 2, 4, 8
			// and so on up to 512; after that, null is returned.
			if (autoReduceRatio && bitmap == null && stream != null && stream.CanSeek && reduceRatio < 512) {
				stream.Seek (0, SeekOrigin.Begin);
				return SKAndroidHelper.bitmapFromStream (stream, reduceRatio * 2, true);
			} 

			return bitmap;
		}

		public static Bitmap bitmapFromPath(string path, int reduceRatio = 2, bool autoReduceRatio = false){

			Bitmap bitmap = null;

			if (!string.IsNullOrWhiteSpace (path)) {
				FileInputStream fs = null;
				try{

					Android.Graphics.BitmapFactory.Options options = new Android.Graphics.BitmapFactory.Options();
					options.InPurgeable = true;
					options.InInputShareable = true;
					if(reduceRatio > 0){
						options.InSampleSize = reduceRatio;
					}

					fs = new FileInputStream(new Java.IO.File(path));
					if (fs != null) {
						bitmap = Android.Graphics.BitmapFactory.DecodeFileDescriptor(fs.FD, null, options);

						if(bitmap != null){
							// Orientation comes from the file's EXIF data and defaults to Normal.
							// Only the three rotation values change the bitmap; any other value,
							// including the mirrored ones, leaves it as decoded.
							Android.Media.Orientation orientation = (Android.Media.Orientation)new ExifInterface(path).GetAttributeInt(ExifInterface.TagOrientation, (int)Android.Media.Orientation.Normal);
							Matrix matrix = new Matrix();
							bool needChange = false;
							switch (orientation) {
							case Android.Media.Orientation.Rotate90:
								matrix.PostRotate (90f);
								needChange = true;
								break;
							case Android.Media.Orientation.Rotate180:
								matrix.PostRotate (180f);
								needChange = true;
								break;
							case Android.Media.Orientation.Rotate270:
								matrix.PostRotate (270f);
								needChange = true;
								break;
							default:
								needChange = false;
								break;
							}
							if (needChange) {
								// Rotating makes a new bitmap; the unrotated one is recycled.
								Bitmap rotated = Bitmap.CreateBitmap (bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);
								bitmap.Recycle ();
								bitmap = rotated;
							}

						}
					}
				}catch(System.Exception e){
					SKLog.log(e);
					if (e is OutOfMemoryException) {
						System.GC.Collect ();
					}
				} finally {
					if (fs != null) {
						try{
							fs.Close();
						}catch(System.Exception e){
							SKLog.log(e);
						}
					}
				}
			}

			// Same retry rule as bitmapFromStream: the file is reopened each time with the sample
			// size doubled.
			if (autoReduceRatio && bitmap == null && reduceRatio < 512) {
				return SKAndroidHelper.bitmapFromPath (path, reduceRatio * 2, true);
			} 

			return bitmap;
		}

		/// <summary>
		/// Decodes synchronously on the calling thread. Returns true only when a bitmap was decoded
		/// and set, and false for a null view or a failed decode.
		/// </summary>
		public static bool loadImageFromPath(ImageView iv, string path, int reduceRatio = 2){
			if (iv != null) {
				Bitmap bmp = SKAndroidHelper.bitmapFromPath (path, reduceRatio);
				if (bmp != null) {
					iv.SetImageBitmap (bmp);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The caller cannot await this method, and failures are only logged. The activity is held
		/// weakly: if it has been collected before decoding finishes, the bitmap is dropped;
		/// otherwise it is set through the activity's UI thread. The sample size is fixed at 2.
		/// </summary>
		public static async void loadImageFromPathAsync(ImageView iv, string path, System.WeakReference refActivity){

			if (iv != null && !string.IsNullOrWhiteSpace (path)) {

				FileInputStream fs = null;

				try{
					Android.Graphics.BitmapFactory.Options options = new Android.Graphics.BitmapFactory.Options();
					options.InPurgeable = true;
					options.InInputShareable = true;
					options.InSampleSize = 2;

					Java.IO.File imgFile = new Java.IO.File(path);
					fs = new FileInputStream(imgFile);

					if (fs != null) {
						var decodeTask = Android.Graphics.BitmapFactory.DecodeFileDescriptorAsync(fs.FD, null, options);
						await decodeTask;
						Bitmap bmp = decodeTask.Result;
						if (bmp != null && refActivity.IsAlive && refActivity.Target is Activity) {
							((Activity)refActivity.Target).RunOnUiThread (() => {
								iv.SetImageBitmap (bmp);
							});
						}
					}
				}catch(System.Exception e){
					SKLog.log(e);
					if (e is OutOfMemoryException) {
						System.GC.Collect ();
					}
				} finally {
					// The stream is closed only after the awaited decode has completed, so its
					// descriptor stays valid for the whole decode.
					if (fs != null) {
						try{
							fs.Close();
						}catch(System.Exception e){
							SKLog.log(e);
						}
					}
				}
			}
		}

		/// <summary>
		/// Resource strings "true" and "false" (a bool resource read as a string) map to true and
		/// false; any other value gives defaultValue.
		/// </summary>
		public static bool booleanFromResource(int id, bool defaultValue = false){
			string strValue = Application.Context.Resources.GetString(id);
			if ("true".Equals(strValue)) {
				return true;
			}
			if ("false".Equals(strValue)) {
				return false;
			}
			return defaultValue;
		}

		/// <summary>
		/// Uses the current screen density and truncates the result: 16 dp at density 2.0 gives 32
		/// px, and 10.3 dp at 1.5 gives 15 (15.45 truncated).
		/// </summary>
		public static int dipToPx(float dip){
			return (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dip, Application.Context.Resources.DisplayMetrics);
		}

		/// <summary>
		/// Returns only the density factor, e.g. 2.0 on a 320 dpi screen.
		/// </summary>
		public static float getDisplayMetrics(){
			return Application.Context.Resources.DisplayMetrics.Density;
		}

		/// <summary>
		/// Without an activity, the default display is taken from the application's window service;
		/// the size is in pixels.
		/// </summary>
		public static Android.Graphics.Point getScreenSize(Activity activity){
			Android.Graphics.Point displaySize = new Android.Graphics.Point();
			if (activity == null) {
				IWindowManager wm = Application.Context.GetSystemService(Context.WindowService).JavaCast<IWindowManager>();
				wm.DefaultDisplay.GetSize(displaySize);
			} else {
				activity.WindowManager.DefaultDisplay.GetSize(displaySize);
			}
			return displaySize;
		}

		/// <summary>
		/// Turns a file path into a resource name by taking the last path component, dropping the
		/// extension and lowercasing it, so "images/Logo.png" looks up "logo" under the given type
		/// in the app package. Returns 0 when context is null or no resource matches.
		/// </summary>
		protected static int getResourceIdForFile(string type, string filePath, Context context){
			string fileName = SKFSUtils.LastPathComponent (filePath);
			fileName = SKFSUtils.RemoveExtension (fileName).ToLower ();

			int resId = 0;
			if (context != null) {
				resId = context.Resources.GetIdentifier (fileName, type, SKCostants.PackageName);
			}
			return resId;
		}

		public static int getResourceIdForMipmap(string filePath, Context context){
			return getResourceIdForFile ("mipmap", filePath, context);
		}

		public static int getResourceIdForDrawable(string filePath, Context context){
			return getResourceIdForFile ("drawable", filePath, context);
		}

		/// <summary>
		/// Builds the message from the exception's text, target site and stack trace, using the
		/// wrapped cause for an InvocationTargetException; a null exception gives empty text. When
		/// the context is an activity, the dialog's OK button goes back if isRecoverable and
		/// otherwise ends the process. The shared progress HUD is hidden in every case.
		/// </summary>
		public static void manageException(System.Exception ex, Context context, bool isRecoverable){

			string err = "";

			if (ex != null) {
				if (ex is Java.Lang.Reflect.InvocationTargetException) {
					Java.Lang.Reflect.InvocationTargetException invocationEx = (Java.Lang.Reflect.InvocationTargetException)ex;
					err = "Si è verificato un errore.\r\n\r\nMessaggio:\r\n" + invocationEx.Cause.Message + "\r\n\r\nPosizione errore:\r\n" 
						+ invocationEx.Cause.TargetSite + "\r\n\r\nInformazioni aggiuntive:\r\n" + invocationEx.Cause.StackTrace;
				} else {
					err = "Si è verificato un errore.\r\n\r\nMessaggio:\r\n" + ex.Message + "\r\n\r\nPosizione errore:\r\n" + ex.TargetSite
						+ "\r\n\r\nInformazioni aggiuntive:\r\n" + ex.StackTrace;
				}
			}

			if (context != null) {
				
				Activity activity = null;
				if (context is Activity) {
					activity = (Activity)context;
				}

				AlertDialog.Builder alert = new AlertDialog.Builder (context);
	
				alert.SetTitle ("Attenzione");
				alert.SetMessage (err);
				alert.SetNeutralButton ("OK", (sender, e) => 
				{
					if(isRecoverable){
						if(activity != null){
							try{
								activity.OnBackPressed ();
							}catch(System.Exception){

							}
						}
					} else {
						Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
					}
				});

				// The dialog is shown on the UI thread when an activity is at hand, so this may be
				// called from a background thread; without an activity there is no window for it,
				// so the error is logged.
				if (activity != null) {
					activity.RunOnUiThread (() => {
						alert.Show ();
					});
				} else {
					SKLog.error (err);
				}
			} else {
				SKLog.error (err);
			}
			SKProgressHud.SharedInstance.Hide (false);					
			
		}


		#region Deprecated

		/// <summary>
		/// Inverse of dipToPx and also truncating: 33 px at density 2.0 gives 16.
		/// </summary>
		public static int pxToDip(float pixelValue){
			return (int)(pixelValue / Application.Context.Resources.DisplayMetrics.Density);
		}
			

		#endregion
	
	}
}
