using Android.OS;
using Android.Support.V4.View;

namespace Wellenor.Droid
{
	/// <summary>
	/// Raised with the sender and the new page number.
	/// </summary>
	public delegate void MagazineFragmentPageChanged(MagazineFragment sender, int page);
}
