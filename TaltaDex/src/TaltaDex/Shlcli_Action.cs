/*
 * Takes a request for shlcli, matches its method against getItem, getList, delete, insert, update
 * and check, and wraps the result from ShlcliDAO in a new Shlcli_Response. Each operation has a
 * private form, which reads the request and uses the inherited this.conn, and a public form, which
 * takes a connection. fastInsert and fastAppend are not handled here, so those methods reach the
 * exception. insert does not generate keys.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;

namespace TaltaDex
{
	//
	//  Action  -  Shlcli
	//
	public class Shlcli_Action : SKActionBase, SKActionInterface
	{
		public Shlcli_Action( ) { }

		/// <summary>
		/// Method names are compared in order; a request that is not a Shlcli_Request fails its
		/// cast.
		/// </summary>
		public override SKResponseInterface execute( SKRequestInterface request)
		{
			if ( request.getMethod().Equals( SKRequestBase.getItem ) ) return this.getItem( (Shlcli_Request) request);
			if ( request.getMethod().Equals( SKRequestBase.getList ) ) return this.getList( (Shlcli_Request) request);
			if ( request.getMethod().Equals( SKRequestBase.delete ) ) return this.delete( (Shlcli_Request) request);
			if ( request.getMethod().Equals( SKRequestBase.insert ) ) return this.insert( (Shlcli_Request) request);
			if ( request.getMethod().Equals( SKRequestBase.update ) ) return this.update( (Shlcli_Request) request);
			if ( request.getMethod().Equals( SKRequestBase.check  ) ) return this.check ( (Shlcli_Request) request);
			// Any unmatched method, including fastInsert and fastAppend, is logged and then thrown
			// as an exception.
			SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR,"BASE METHOD CALLED");
			throw new System.Exception( System.Reflection.MethodInfo.GetCurrentMethod().Name + " BASE METHOD CALLED " + this.GetType().FullName );
		}


		private Shlcli_Response getItem(Shlcli_Request req)
		{
			Shlcli_Response res = new Shlcli_Response();
			res.setItemTable( getItem( this.conn, req.getPkey() ));
			return res;
		}
		public Shlcli getItem( SKDBManagerInterface conn, Shlcli_pkey pkey )
		{
			return ShlcliDAO.getItem(conn, pkey );
		}


		private Shlcli_Response getList(Shlcli_Request req)
		{
			Shlcli_Response res = new Shlcli_Response();
			res.setItemList( getList( this.conn, req.getSqlOptions() ));
			return res;
		}
		public List<Shlcli> getList( SKDBManagerInterface conn, SKSqlOptions options )
		{
			return ShlcliDAO.getList(conn, options);
		}


		private Shlcli_Response delete(Shlcli_Request req)
		{
			Shlcli_Response res = new Shlcli_Response();
			res.setSqlResult( delete( this.conn, req.getItemTable() ));
			return res;
		}
		public int delete( SKDBManagerInterface conn, Shlcli obj )
		{
			return ShlcliDAO.delete(conn, obj );
		}


		private Shlcli_Response insert(Shlcli_Request req)
		{
			Shlcli_Response res = new Shlcli_Response();
			// The item is inserted with its key exactly as given. The row count is dropped, and
			// the item itself is returned.
			this.insert( this.conn, req.getItemTable() );
			res.setItemTable(req.getItemTable());
			return res;
		}
		public int insert( SKDBManagerInterface conn, Shlcli obj )
		{
			return ShlcliDAO.insert(conn, obj );
		}


		private Shlcli_Response update(Shlcli_Request req)
		{
			Shlcli_Response res = new Shlcli_Response();
			res.setSqlResult( update( this.conn, req.getItemTable() ));
			return res;
		}
		public int update( SKDBManagerInterface conn, Shlcli obj )
		{
			return ShlcliDAO.update(conn, obj );
		}


		private Shlcli_Response check(Shlcli_Request req)
		{
			return check( this.conn, req.getForm());
		}
		
		/// <summary>
		/// No validation takes place; the same form is returned inside a new response.
		/// </summary>
		public Shlcli_Response check(SKDBManagerInterface conn, Shlcli_form form)
		{
			Shlcli_Response res = new Shlcli_Response();
			res.setForm( form );
			return res;
		}
	}
}
