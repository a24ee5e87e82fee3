/*
 * Contract for an action run on a request, with a settable database manager.
 */
namespace TaltaDex
{
    public interface SKActionInterface 
    {
        SKResponseInterface execute(SKRequestInterface request);
		SKDBManagerInterface getConn ();
		void setConn (SKDBManagerInterface conn);
    }
}
