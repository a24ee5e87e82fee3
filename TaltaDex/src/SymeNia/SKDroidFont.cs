/*
 * Holds a typeface, style, size and unit for text and applies them to a TextView in one call.
 * Asset fonts load from fontsDir and go into a static cache keyed by file name that all instances
 * share. As a result, each file that loads successfully is read from assets only once.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Util;
using Android.App;
using Android.Widget;

using TaltaDex;

namespace SymeNia{
	public class SKDroidFont{

		public static string fontsDir {
			get;
			set;
		} = "Fonts/";

		public float size {
			get;
			set;
		} = 0f;

		public Typeface face {
			get;
			set;
		} = null;

		public TypefaceStyle style {
			get;
			set;
		} = TypefaceStyle.Normal;

		public string font {
			// Write-only. A name reuses the cached face or loads it from assets, and a null name
			// does nothing. A failed load is logged, leaves face unchanged and is not cached, so
			// the load is tried again next time.
			set {
				if (value != null) {
					if (_typeFaceCache.ContainsKey (value)) {
						this.face = _typeFaceCache [value];
						return;
					}


					try {
						this.face = Typeface.CreateFromAsset (Application.Context.Assets, SKDroidFont.fontsDir + value);
						if (this.face != null) {
							_typeFaceCache[value] = this.face;
						}
					} catch (Exception e) {
						SKLog.log (e);
					}

				}
			}
		}

		public ComplexUnitType unitType {
			get;
			set;
		} = ComplexUnitType.Sp;
		
		protected static Dictionary<string, Typeface> _typeFaceCache = new Dictionary<string, Typeface>();

		public SKDroidFont (string fontFile, float size)
		{
			this.font = fontFile;
			this.size = size;
		}
			
		public static SKDroidFont FromFile(string fontFile, float size){
			return new SKDroidFont (fontFile, size);
		}

		public SKDroidFont(float size, bool bold, bool italic){
			this.face = Typeface.SansSerif;
			this.size = size;

			this.style = TypefaceStyle.Normal;
			if (bold) {
				this.style = TypefaceStyle.Bold;
			}
			if (italic) {
				// Bold and italic combine, so passing both as true gives BoldItalic.
				this.style |= TypefaceStyle.Italic;
			}
		}

		public static SKDroidFont SystemFont(float size, bool bold, bool italic = false){
			return new SKDroidFont (size, bold, italic);
		}

		/// <summary>
		/// Returns true for any non-null view. A null face, or a size of 0 or less, leaves that
		/// setting on the view unchanged.
		/// </summary>
		public bool applyToTextView(TextView tv){
			if (tv != null) {

				if (this.face != null) {
					tv.SetTypeface (this.face, this.style);
				}
				if (this.size > 0) {
					tv.SetTextSize (this.unitType, this.size);
				}
				return true;
			}
			return false;
		}

	}
}
