/*
 * Kinds of location precision a geocode result can carry.
 */
namespace TaltaDex
{
    public enum GeocodeResponseResultGeometryLocationType
    {
        ROOFTOP,
        RANGE_INTERPOLATED,
        GEOMETRIC_CENTER,
        APPROXIMATE,
    }  
   
}
