// Stand-in for Xamarin's Android.Util (Mono.Android).
using Android.Host;

namespace Android.Util
{
	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }

	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get { return HostEnvironment.Density; } }
		public float ScaledDensity { get { return HostEnvironment.Density; } }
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
