/*
 * Side of a switch view; values start at 10.
 */
namespace Wellenor.Droid
{
	public enum EnumForSwitchView
	{
		Left = 10,
		Right = 11,
	}
}
