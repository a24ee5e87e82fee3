/*
 * Routes a category-name request to one handler picked by request.getMethod(). Each handler reads
 * its input from the typed request, calls the matching Com_partner_event_category_nameDAO method
 * on the inherited conn, and packs the outcome into a new
 * Com_partner_event_category_name_Response. Most operations have a private overload that takes the
 * request and a public one that takes an explicit connection, so other code can reach the DAO
 * logic without building a request. delete and update report row counts through setSqlResult.
 * insert and the bulk paths return the item or list they were given, with ids filled in.
 */
using System;
using System.Reflection;

namespace TaltaDex
{

   public class Com_partner_event_category_name_Action : SKActionBase, SKActionInterface
   {

	   
		public Com_partner_event_category_name_Action() : base()
		{
			
		}

		/// <summary>
		/// Methods are compared in order and the first match wins. Each branch casts the request,
		/// so another request type throws InvalidCastException.
		/// </summary>
		public override SKResponseInterface execute(SKRequestInterface request)
		{
			if (request.getMethod().Equals(SKRequestBase.getItem))
			{
				return this.getItem((Com_partner_event_category_name_Request) request);
			}
			if (request.getMethod().Equals(SKRequestBase.getList))
			{
				return this.getList((Com_partner_event_category_name_Request) request);
			}
			if (request.getMethod().Equals(SKRequestBase.delete))
			{
				return this.delete((Com_partner_event_category_name_Request) request);
			}
			if (request.getMethod().Equals(SKRequestBase.insert))
			{
				return this.insert((Com_partner_event_category_name_Request) request);
			}
			if (request.getMethod().Equals(SKRequestBase.fastInsert))
			{
				return this.fastInsert((Com_partner_event_category_name_Request) request);
			}
			if (request.getMethod().Equals(SKRequestBase.fastAppend))
			{
				return this.fastAppend((Com_partner_event_category_name_Request) request);
			}
			if (request.getMethod().Equals(SKRequestBase.update))
			{
				return this.update((Com_partner_event_category_name_Request) request);
			}
			if (request.getMethod().Equals(SKRequestBase.check))
			{
				return this.check((Com_partner_event_category_name_Request) request);
			}

			SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			// GetCurrentMethod().Name is execute here, and base.GetType() still returns the
			// runtime type, so the message names the concrete action class.
			throw new Exception(MethodBase.GetCurrentMethod().Name + " BASE METHOD CALLED " + base.GetType().FullName);

		}

		private Com_partner_event_category_name_Response getItem(Com_partner_event_category_name_Request req)
		{
			Com_partner_event_category_name_Response res = new Com_partner_event_category_name_Response();

			// Only the pkey object carried by the request selects the row.
			res.setItemTable(this.getItem(conn, req.getPkey()));

			return res;

		}

		public Com_partner_event_category_name getItem(SKDBManagerInterface conn, Com_partner_event_category_name_pkey pkey)
		{
			return Com_partner_event_category_nameDAO.getItem(conn, pkey);
		}

		private Com_partner_event_category_name_Response getList(Com_partner_event_category_name_Request req)
		{
			Com_partner_event_category_name_Response res = new Com_partner_event_category_name_Response();

			res.setItemList(this.getList(conn, req.getSqlOptions()));

			return res;

		}

		public System.Collections.Generic.List<Com_partner_event_category_name> getList(SKDBManagerInterface conn, SKSqlOptions options)
		{
			return Com_partner_event_category_nameDAO.getList(conn, options);
		}

		private Com_partner_event_category_name_Response delete(Com_partner_event_category_name_Request req)
		{
			Com_partner_event_category_name_Response res = new Com_partner_event_category_name_Response();

			res.setSqlResult(this.delete(conn, req.getItemTable()));

			return res;

		}

		public int delete(SKDBManagerInterface conn, Com_partner_event_category_name obj)
		{
			return Com_partner_event_category_nameDAO.delete(conn, obj);
		}

		private Com_partner_event_category_name_Response insert(Com_partner_event_category_name_Request req)
		{
			Com_partner_event_category_name_Response res = new Com_partner_event_category_name_Response();

			// An id of 0 means unassigned. The next id is read from the item's own table and
			// written back onto the request item, so the response carries the stored id. Any other
			// id is inserted as given.
			if (req.getItemTable().id == 0)
			{
				int id = Com_partner_event_category_nameDAO.getNextId(conn, req.getItemTable().getTableName());
				req.getItemTable().id = id;
			}
			// The executeUpdate count is dropped, and only the item is returned.
			this.insert(conn, req.getItemTable());
			res.setItemTable(req.getItemTable());

			return res;

		}

		public int insert(SKDBManagerInterface conn, Com_partner_event_category_name obj)
		{
			return Com_partner_event_category_nameDAO.insert(conn, obj);
		}

		private Com_partner_event_category_name_Response fastInsert(Com_partner_event_category_name_Request req)
		{
			Com_partner_event_category_name_Response res = new Com_partner_event_category_name_Response();

			// insertAll renumbers these list objects in place from 1, so the list put into the
			// response shows the new ids.
			this.fastInsert(conn, req.getItemList());
			res.setItemList(req.getItemList());

			return res;

		}

		public int fastInsert(SKDBManagerInterface conn, System.Collections.Generic.List<Com_partner_event_category_name> objList)
		{
			// Empties the table first, so this replaces all content. deleteAll and insertAll both
			// get a null table name and so use the default table, not the items' getTableName.
			Com_partner_event_category_nameDAO.deleteAll(conn);
			return Com_partner_event_category_nameDAO.insertAll(conn, objList, null, 1);
		}

		private Com_partner_event_category_name_Response fastAppend(Com_partner_event_category_name_Request req)
		{
			Com_partner_event_category_name_Response res = new Com_partner_event_category_name_Response();

			this.fastAppend(conn, req.getItemList());
			res.setItemList(req.getItemList());

			return res;

		}

		public int fastAppend(SKDBManagerInterface conn, System.Collections.Generic.List<Com_partner_event_category_name> objList)
		{
			// New ids continue after the current maximum. With max(id) 41, the appended items get
			// 42, 43 and so on.
			int startIndex = Com_partner_event_category_nameDAO.getNextId(conn);
			return Com_partner_event_category_nameDAO.insertAll(conn, objList, null, startIndex);
		}

		private Com_partner_event_category_name_Response update(Com_partner_event_category_name_Request req)
		{
			Com_partner_event_category_name_Response res = new Com_partner_event_category_name_Response();

			res.setSqlResult(this.update(conn, req.getItemTable()));

			return res;

		}

		public int update(SKDBManagerInterface conn, Com_partner_event_category_name obj)
		{
			return Com_partner_event_category_nameDAO.update(conn, obj);
		}

		private Com_partner_event_category_name_Response check(Com_partner_event_category_name_Request req)
		{
			// check does no database work and only returns the request form in a new response.
			return this.check(conn, req.getForm());
		}

		public Com_partner_event_category_name_Response check(SKDBManagerInterface conn, Com_partner_event_category_name_form form)
		{
			Com_partner_event_category_name_Response res = new Com_partner_event_category_name_Response();
			res.setForm(form);
			return res;
		}

   }


}
