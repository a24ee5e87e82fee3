/*
 * Remote facade that executes a request into a response and can reload its cache.
 */
namespace TaltaDex
{
    public interface SKGenericEjbRemote
    {

        SKResponseInterface execute(SKRequestInterface request);

        bool reloadEjbCache();

    }
}
