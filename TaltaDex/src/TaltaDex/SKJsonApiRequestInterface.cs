/*
 * API request that supplies its endpoint, its JSON body and the response object to parse into.
 */
namespace TaltaDex
{
    public interface SKJsonApiRequestInterface
    {
        string getEndpoint();
        string GetRequestJsonString();
		SKApiResponseInterface GetResponseInterface();

    }
}
