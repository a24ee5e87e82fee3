/*
 * Status values a geocode response can report.
 */
namespace TaltaDex
{
    public enum GeocodeResponseStatusCode
    {   
        OK,
        ZERO_RESULTS,
        OVER_QUERY_LIMIT,
        REQUEST_DENIED,
        INVALID_REQUEST
    }
}
