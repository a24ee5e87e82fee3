/*
 * Base for actions run by SKGenericEJBFacade: it holds the database manager the facade passes in
 * through setConn, and execute logs an error and throws unless a subclass overrides it.
 */
using System;
using System.Reflection;

namespace TaltaDex
{
	public class SKActionBase : SKActionInterface
	{
		protected SKDBManagerInterface conn;

		public SKActionBase()
		{
		}

		virtual public SKResponseInterface execute (SKRequestInterface request)
		{
			SKLog.log (SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception ( MethodBase.GetCurrentMethod ().Name + " BASE METHOD CALLED " + GetType().FullName);
		}

		virtual public SKDBManagerInterface getConn (){
			return conn;
		}

		virtual public void setConn (SKDBManagerInterface conn){
			this.conn = conn;
		}
	}
}
