/*
 * Which view fills the bottom area, with explicit values starting at 1.
 */
namespace Wellenor.Droid
{
	public enum EnumForBottomView
	{
		UseSwitchView = 1,
		UseNavigatorView = 2,
		UseEmptyView = 3
	}
}
