// Stand-in for Xamarin's Android.Util (Mono.Android).
using Android.Host;

namespace Android.Util
{
	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get { return HostEnvironment.Density; } }
		public float ScaledDensity { get { return HostEnvironment.Density; } }
		public int DensityDpi { get { return (int)(HostEnvironment.Density * 160); } }
		public float Xdpi { get { return DensityDpi; } }
		public int WidthPixels { get { return HostEnvironment.ScreenWidthPx; } }
	}

	public class TypedValue : Java.Lang.Object
	{
		/// <summary>The value in pixels for the given unit.</summary>
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			switch (unit) {
			case ComplexUnitType.Dip: return value * metrics.Density;
			case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
			case ComplexUnitType.Pt: return value * metrics.Xdpi / 72f;
			case ComplexUnitType.In: return value * metrics.Xdpi;
			case ComplexUnitType.Mm: return value * metrics.Xdpi / 25.4f;
			default: return value;
			}
		}
	}
}

namespace Android.Util
{
	/// <summary>The attributes of a view's element in a layout.</summary>
	public interface IAttributeSet : Android.Runtime.IJavaObject { }
}
