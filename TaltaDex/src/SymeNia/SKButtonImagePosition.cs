/*
 * Says on which side of a button its image is placed.
 */
namespace SymeNia
{
    public enum SKButtonImagePosition
    {
        SKButtonImagePositionLeft,
        SKButtonImagePositionRight,
    }
}
