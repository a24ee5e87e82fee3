/*
 * Takes a request for cms_page_template_translation, picks the operation named by its method, and
 * returns a new response holding the result. Each operation has a private form, which reads the
 * request and uses the inherited this.conn, and a public form, which takes a connection and calls
 * Cms_page_template_translationDAO. insert gives the item the next free id when its id is 0.
 * fastInsert empties the table and reloads it from id 1, while fastAppend adds rows numbered after
 * the current maximum. check does no checking; it only echoes the form.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;

namespace TaltaDex
{
	//
	//  Action  -  Cms_page_template_translation
	//
	public class Cms_page_template_translation_Action : SKActionBase, SKActionInterface
	{
		public Cms_page_template_translation_Action( ) { }

		/// <summary>
		/// The method name is compared against each constant in turn, and the first match wins. A
		/// request of any other concrete type fails its cast with InvalidCastException.
		/// </summary>
		public override SKResponseInterface execute( SKRequestInterface request)
		{
			if ( request.getMethod().Equals( SKRequestBase.getItem ) ) return this.getItem( (Cms_page_template_translation_Request) request);
			if ( request.getMethod().Equals( SKRequestBase.getList ) ) return this.getList( (Cms_page_template_translation_Request) request);
			if ( request.getMethod().Equals( SKRequestBase.delete ) ) return this.delete( (Cms_page_template_translation_Request) request);
			if ( request.getMethod().Equals( SKRequestBase.insert ) ) return this.insert( (Cms_page_template_translation_Request) request);
			if ( request.getMethod().Equals( SKRequestBase.fastInsert ) ) return this.fastInsert( (Cms_page_template_translation_Request) request);
			if ( request.getMethod().Equals( SKRequestBase.fastAppend ) ) return this.fastAppend( (Cms_page_template_translation_Request) request);
			if ( request.getMethod().Equals( SKRequestBase.update ) ) return this.update( (Cms_page_template_translation_Request) request);
			if ( request.getMethod().Equals( SKRequestBase.check  ) ) return this.check ( (Cms_page_template_translation_Request) request);
			// A method name that matches no operation is logged as an error and then raised as an
			// exception.
			SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR,"BASE METHOD CALLED");
			throw new System.Exception( System.Reflection.MethodInfo.GetCurrentMethod().Name + " BASE METHOD CALLED " + this.GetType().FullName );
		}


		private Cms_page_template_translation_Response getItem(Cms_page_template_translation_Request req)
		{
			Cms_page_template_translation_Response res = new Cms_page_template_translation_Response();
			// The lookup uses the request's pkey, not its item.
			res.setItemTable( getItem( this.conn, req.getPkey() ));
			return res;
		}
		public Cms_page_template_translation getItem( SKDBManagerInterface conn, Cms_page_template_translation_pkey pkey )
		{
			return Cms_page_template_translationDAO.getItem(conn, pkey );
		}


		private Cms_page_template_translation_Response getList(Cms_page_template_translation_Request req)
		{
			Cms_page_template_translation_Response res = new Cms_page_template_translation_Response();
			res.setItemList( getList( this.conn, req.getSqlOptions() ));
			return res;
		}
		public List<Cms_page_template_translation> getList( SKDBManagerInterface conn, SKSqlOptions options )
		{
			return Cms_page_template_translationDAO.getList(conn, options);
		}


		private Cms_page_template_translation_Response delete(Cms_page_template_translation_Request req)
		{
			Cms_page_template_translation_Response res = new Cms_page_template_translation_Response();
			// setSqlResult receives the number of rows deleted, as reported by executeUpdate.
			res.setSqlResult( delete( this.conn, req.getItemTable() ));
			return res;
		}
		public int delete( SKDBManagerInterface conn, Cms_page_template_translation obj )
		{
			return Cms_page_template_translationDAO.delete(conn, obj );
		}


		private Cms_page_template_translation_Response insert(Cms_page_template_translation_Request req)
		{
			Cms_page_template_translation_Response res = new Cms_page_template_translation_Response();
			// An id of 0 means none has been assigned. The next id is read from the item's own
			// table, so a maximum of 9 gives 10. Reading the maximum and inserting the row are two
			// separate statements.
			if ( req.getItemTable().id == 0 )
			{
					int id = Cms_page_template_translationDAO.getNextId(conn,req.getItemTable().getTableName()); 
					req.getItemTable().id = id;
			}
			// The insert count is discarded, and the response returns the item with its final id.
			this.insert( this.conn, req.getItemTable() );
			res.setItemTable(req.getItemTable());
			return res;
		}
		public int insert( SKDBManagerInterface conn, Cms_page_template_translation obj )
		{
			return Cms_page_template_translationDAO.insert(conn, obj );
		}


		private Cms_page_template_translation_Response fastInsert(Cms_page_template_translation_Request req)
		{
			Cms_page_template_translation_Response res = new Cms_page_template_translation_Response();
			this.fastInsert( this.conn, req.getItemList() );
			// The returned list holds the same item objects, now carrying the ids insertAll gave
			// them.
			res.setItemList(req.getItemList());
			return res;
		}
		/// <summary>
		/// deleteAll runs on the default table before insertAll numbers the list from 1. Only the
		/// insert count is returned; the number of rows deleted is dropped.
		/// </summary>
		public int fastInsert( SKDBManagerInterface conn, List<Cms_page_template_translation> objList )
		{
			Cms_page_template_translationDAO.deleteAll( conn);
			return Cms_page_template_translationDAO.insertAll( conn, objList );
		}


		private Cms_page_template_translation_Response fastAppend(Cms_page_template_translation_Request req)
		{
			Cms_page_template_translation_Response res = new Cms_page_template_translation_Response();
			this.fastAppend( this.conn, req.getItemList() );
			res.setItemList(req.getItemList());
			return res;
		}
		/// <summary>
		/// If the current maximum id is 20, three items get 21, 22 and 23. Both calls use the
		/// default table name.
		/// </summary>
		public int fastAppend( SKDBManagerInterface conn, List<Cms_page_template_translation> objList )
		{
			int id = Cms_page_template_translationDAO.getNextId(conn); 
			return Cms_page_template_translationDAO.insertAll( conn, objList, null, id );
		}


		private Cms_page_template_translation_Response update(Cms_page_template_translation_Request req)
		{
			Cms_page_template_translation_Response res = new Cms_page_template_translation_Response();
			res.setSqlResult( update( this.conn, req.getItemTable() ));
			return res;
		}
		public int update( SKDBManagerInterface conn, Cms_page_template_translation obj )
		{
			return Cms_page_template_translationDAO.update(conn, obj );
		}


		private Cms_page_template_translation_Response check(Cms_page_template_translation_Request req)
		{
			return check( this.conn, req.getForm());
		}
		
		/// <summary>
		/// No validation takes place: the response simply holds the same form instance that was
		/// passed in.
		/// </summary>
		public Cms_page_template_translation_Response check(SKDBManagerInterface conn, Cms_page_template_translation_form form)
		{
			Cms_page_template_translation_Response res = new Cms_page_template_translation_Response();
			res.setForm( form );
			return res;
		}
	}
}
