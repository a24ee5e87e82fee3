/*
 * Styles of progress HUD: undetermined, circle or line.
 */
namespace TaltaDex.UI
{
    public enum SKProgressHudType
    {
        SKProgressHudTypeUndetermined,
        SKProgressHudCircle,
        SKProgressHudLine
    }
}
