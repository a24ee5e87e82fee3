// Stand-in only: what Android's LayoutInflater and resource loader do with the app's
// Resources/layout/*.axml and Resources/drawable*/ files, on the host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
	public static class Inflater
	{
		const string AndroidNs = "http://schemas.android.com/apk/res/android";
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type> ();

		/// <summary>The file of a resource (layout, drawable, mipmap) by kind and name, the best-fitting folder first.</summary>
		public static string FileOf (string kind, string name)
		{
			foreach (var dir in Android.Content.Res.Resources.FoldersOf (kind).Reverse ()) {
				var f = Directory.GetFiles (dir, name + ".*").FirstOrDefault ();
				if (f != null) return f;
			}
			return null;
		}

		public static View Inflate (Context context, int resource, ViewGroup root, bool attachToRoot)
		{
			var name = context.Resources.NameOf (resource);
			var file = FileOf ("layout", name.Value);
			if (file == null) throw new Android.Content.Res.Resources.NotFoundException ("layout/" + name.Value);
			var el = XDocument.Load (file).Root;
			if (el.Name.LocalName == "merge") {
				if (root == null || !attachToRoot) throw new Android.Views.InflateException ("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
				AddChildren (context, root, el);
				return root;
			}
			var view = Build (context, el);
			if (root != null) {
				var p = ParamsFor (root, el);
				if (attachToRoot) { root.AddView (view, p); return root; }
				view.LayoutParameters = p;
			}
			return view;
		}

		static void AddChildren (Context context, ViewGroup parent, XElement el)
		{
			foreach (var c in el.Elements ()) {
				if (c.Name.LocalName == "include") {
					string layout = (string)c.Attribute ("layout");
					// Any android:id or layout_* attributes on the include element are ignored
					// here, unlike Android, which applies them to the root of the included layout.
					Inflate (context, context.Resources.GetIdentifier (layout.Split ('/') [1], "layout", null), parent, true);
					continue;
				}
				var v = Build (context, c);
				parent.AddView (v, ParamsFor (parent, c));
			}
		}

		static View Build (Context context, XElement el)
		{
			var type = TypeFor (el.Name.LocalName);
			// The view is built with an empty attribute set here, unlike Android, which passes the
			// element's attributes to the view's constructor, so a custom view reads none of its
			// XML attributes and only the ones Apply and ParamsFor handle take effect.
			var attrs = new Attributes ();
			var ctor2 = type.GetConstructor (new [] { typeof (Context), typeof (IAttributeSet) });
			View view;
			try {
				view = ctor2 != null ? (View)ctor2.Invoke (new object [] { context, attrs }) : (View)Activator.CreateInstance (type, context);
			} catch (TargetInvocationException e) {
				throw new Android.Views.InflateException ("Binary XML file: Error inflating class " + el.Name.LocalName + ": " + e.InnerException.Message, e.InnerException);
			}
			Apply (context, view, el);
			var g = view as ViewGroup;
			if (g != null) AddChildren (context, g, el);
			return view;
		}

		/// <summary>The view class of an element: framework names, or full class names (Java or C# casing).</summary>
		static Type TypeFor (string name)
		{
			Type t;
			lock (types) if (types.TryGetValue (name, out t)) return t;
			var all = AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => { try { return a.GetTypes (); } catch (ReflectionTypeLoadException e) { return e.Types.Where (x => x != null); } })
				.Where (x => typeof (View).IsAssignableFrom (x)).ToList ();
			if (name.IndexOf ('.') < 0)
				t = new [] { "Android.Widget.", "Android.Views.", "Android.Webkit." }.Select (ns => all.FirstOrDefault (x => x.FullName == ns + name)).FirstOrDefault (x => x != null);
			else
				t = all.FirstOrDefault (x => string.Equals (x.FullName, name, StringComparison.OrdinalIgnoreCase))
					?? all.FirstOrDefault (x => { var r = x.GetCustomAttribute<Android.Runtime.RegisterAttribute> (false); return r != null && r.Name.Replace ('/', '.') == name; });
			if (t == null) throw new Android.Views.InflateException ("Binary XML file: Error inflating class " + name);
			lock (types) types [name] = t;
			return t;
		}

		static string A (XElement el, string name)
		{
			var a = el.Attribute (XName.Get (name, AndroidNs));
			return a == null ? null : a.Value;
		}

		static ViewGroup.LayoutParams ParamsFor (ViewGroup parent, XElement el)
		{
			var m = new ViewGroup.MarginLayoutParams (Size (A (el, "layout_width")), Size (A (el, "layout_height")));
			int all = Dimension (A (el, "layout_margin") ?? "0") ?? 0;
			m.SetMargins (Dimension (A (el, "layout_marginLeft") ?? A (el, "layout_marginStart")) ?? all, Dimension (A (el, "layout_marginTop")) ?? all,
				Dimension (A (el, "layout_marginRight") ?? A (el, "layout_marginEnd")) ?? all, Dimension (A (el, "layout_marginBottom")) ?? all);
			var p = parent.MakeLayoutParams (m);
			var gravity = A (el, "layout_gravity");
			var gp = p.GetType ().GetProperty ("Gravity");
			if (gravity != null && gp != null) gp.SetValue (p, Gravity (gravity));
			var weight = A (el, "layout_weight");
			var wp = p.GetType ().GetProperty ("Weight");
			if (weight != null && wp != null) wp.SetValue (p, float.Parse (weight, CultureInfo.InvariantCulture));
			var r = p as RelativeLayout.LayoutParams;
			if (r != null)
				foreach (LayoutRules rule in Enum.GetValues (typeof (LayoutRules))) {
					var v = A (el, "layout_" + char.ToLower (rule.ToString () [0]) + rule.ToString ().Substring (1));
					if (v == "true") r.AddRule (rule);
					else if (v != null && v.StartsWith ("@")) r.AddRule (rule, Id (v));
				}
			return p;
		}

		static int Id (string v)
		{
			var name = v.Substring (v.IndexOf ('/') + 1);
			return Android.App.Application.Context.Resources.GetIdentifier (name, "id", null);
		}

		static void Apply (Context context, View v, XElement el)
		{
			string s;
			if ((s = A (el, "id")) != null) v.Id = Id (s);
			if ((s = A (el, "visibility")) != null) v.Visibility = s == "gone" ? ViewStates.Gone : s == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
			if ((s = A (el, "background")) != null) v.Background = DrawableFrom (context, s);
			if ((s = A (el, "clickable")) != null) v.Clickable = s == "true";
			if ((s = A (el, "alpha")) != null) v.Alpha = float.Parse (s, CultureInfo.InvariantCulture);
			int pad = Dimension (A (el, "padding") ?? "0") ?? 0;
			v.SetPadding (Dimension (A (el, "paddingLeft") ?? A (el, "paddingStart")) ?? pad, Dimension (A (el, "paddingTop")) ?? pad,
				Dimension (A (el, "paddingRight") ?? A (el, "paddingEnd")) ?? pad, Dimension (A (el, "paddingBottom")) ?? pad);
			var ll = v as LinearLayout;
			if (ll != null) {
				if (A (el, "orientation") == "vertical") ll.Orientation = Android.Widget.Orientation.Vertical;
				if ((s = A (el, "weightSum")) != null) ll.WeightSum = float.Parse (s, CultureInfo.InvariantCulture);
				if ((s = A (el, "gravity")) != null) ll.Gravity = Gravity (s);
			}
			var tv = v as TextView;
			if (tv != null) {
				if ((s = A (el, "text")) != null) tv.Text = Value (s, "string");
				if ((s = A (el, "textSize")) != null) tv.TextSize = Dimension (s) ?? tv.TextSize;
				if ((s = A (el, "textColor")) != null) tv.SetTextColor (ColorOf (s));
				if ((s = A (el, "gravity")) != null) tv.Gravity = Gravity (s);
				if ((s = A (el, "maxLines") ?? A (el, "lines")) != null) tv.SetMaxLines (int.Parse (s));
			}
			var iv = v as ImageView;
			if (iv != null && (s = A (el, "src")) != null) iv.SetImageDrawable (DrawableFrom (context, s));
		}

		static string Value (string s, string kind)
		{
			if (!s.StartsWith ("@")) return s;
			var parts = s.Substring (1).Split ('/');
			return Android.App.Application.Context.Resources.ValueOf (parts [0], parts [1]);
		}

		static int Size (string s)
		{
			if (s == "match_parent" || s == "fill_parent") return ViewGroup.LayoutParams.MatchParent;
			if (s == null || s == "wrap_content") return ViewGroup.LayoutParams.WrapContent;
			return Dimension (s) ?? ViewGroup.LayoutParams.WrapContent;
		}

		/// <summary>Pixels of "12dp", "12sp", "12px" or "@dimen/x"; null for null.</summary>
		public static int? Dimension (string s)
		{
			if (s == null) return null;
			s = Value (s, "dimen").Trim ();
			var unit = new string (s.SkipWhile (c => char.IsDigit (c) || c == '.' || c == '-').ToArray ());
			float n = float.Parse (s.Substring (0, s.Length - unit.Length), CultureInfo.InvariantCulture);
			float d = HostEnvironment.Density;
			// sp is scaled like dp by the host density alone, unlike Android, which also applies
			// the user's font scale to sp.
			return (int)Math.Round (unit == "px" || unit == "" ? n : unit == "pt" ? n * d * 160 / 72 : n * d);
		}

		public static GravityFlags Gravity (string s)
		{
			GravityFlags g = 0;
			foreach (var part in s.Split ('|')) {
				var name = string.Concat (part.Trim ().Split ('_').Select (w => char.ToUpper (w [0]) + w.Substring (1)));
				g |= (GravityFlags)Enum.Parse (typeof (GravityFlags), name);
			}
			return g;
		}

		public static Color ColorOf (string s)
		{
			if (s.StartsWith ("@android:color/")) {
				var n = s.Substring (15);
				// Only white and black are known among the framework colors; any other
				// @android:color name gives Transparent here, unlike Android, which resolves each
				// system color.
				return n == "white" ? Color.White : n == "black" ? Color.Black : Color.Transparent;
			}
			return Color.ParseColor (Value (s, "color").Trim ());
		}

		static Drawable DrawableFrom (Context context, string s)
		{
			if (s.StartsWith ("@drawable/") || s.StartsWith ("@mipmap/")) {
				var parts = s.Substring (1).Split ('/');
				return DrawableOf (parts [0], parts [1]);
			}
			return new ColorDrawable (ColorOf (s));
		}

		/// <summary>A drawable or mipmap by name: its image's size, no pixels.</summary>
		public static Drawable DrawableOf (string kind, string name)
		{
			var file = FileOf (kind, name);
			if (file == null) throw new Android.Content.Res.Resources.NotFoundException (kind + "/" + name);
			// An XML drawable gives a BitmapDrawable with a null bitmap here, unlike Android,
			// which parses the file into a shape, selector or other drawable.
			Bitmap b = file.EndsWith (".xml") ? null : BitmapFactory.DecodeFile (file);
			return new BitmapDrawable (b) { Source = kind + "/" + name };
		}

		class Attributes : Java.Lang.Object, IAttributeSet { }
	}
}

namespace Android.Views
{
	public class InflateException : Java.Lang.RuntimeException
	{
		public InflateException (string message) : base (message) { }
		public InflateException (string message, System.Exception inner) : base (message) { Cause = inner as Java.Lang.Throwable; }
	}
}
