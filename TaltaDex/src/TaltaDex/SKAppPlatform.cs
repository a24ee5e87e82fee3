/*
 * Platforms the app can run on, with test variants and Undefined.
 */
namespace TaltaDex
{
	public enum SKAppPlatform
	{
		iOS,
		iOSTest,
		Android,
		AndroidTest,
		WinPhone,
		WinDesktop,
		Undefined
	}
}
