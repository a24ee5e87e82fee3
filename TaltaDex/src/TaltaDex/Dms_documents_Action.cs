/*
 * Maps generic requests for Dms_documents records to database operations. execute compares the
 * request's method name with each SKRequestBase constant in turn, casts the request to
 * Dms_documents_Request and calls a private wrapper. Each wrapper builds a Dms_documents_Response
 * and calls a public overload that takes a connection, passing the inherited conn field. The
 * public overloads forward to Dms_documentsDAO, so other code can call them directly with its own
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace TaltaDex
{
    public class Dms_documents_Action : SKActionBase, SKActionInterface
	{
		public Dms_documents_Action() : base()
		{
		}

		/// <summary>
		/// A request that is not a Dms_documents_Request fails the cast with InvalidCastException.
		/// A method name that matches none of the checks is logged and thrown as an Exception.
		/// </summary>
		public override SKResponseInterface execute(SKRequestInterface request)
		{
			if (request.getMethod().Equals(SKRequestBase.getItem))
			{
				return getItem((Dms_documents_Request)request);
			}
			if (request.getMethod().Equals(SKRequestBase.getList))
			{
				return getList((Dms_documents_Request)request);
			}
			if (request.getMethod().Equals(SKRequestBase.delete))
			{
				return delete((Dms_documents_Request)request);
			}
			if (request.getMethod().Equals(SKRequestBase.insert))
			{
				return insert((Dms_documents_Request)request);
			}
			if (request.getMethod().Equals(SKRequestBase.fastInsert))
			{
				return fastInsert((Dms_documents_Request)request);
			}
			if (request.getMethod().Equals(SKRequestBase.fastAppend))
			{
				return fastAppend((Dms_documents_Request)request);
			}
			if (request.getMethod().Equals(SKRequestBase.update))
			{
				return update((Dms_documents_Request)request);
			}
			if (request.getMethod().Equals(SKRequestBase.check))
			{
				return check((Dms_documents_Request)request);
			}
			if (request.getMethod().Equals(SKRequestBase.create))
			{
				return create((Dms_documents_Request)request);
			}

			SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception(MethodBase.GetCurrentMethod().Name + " BASE METHOD CALLED " + GetType().FullName);
		}

		//----------------------- DB METHODS

		private Dms_documents_Response getItem(Dms_documents_Request req)
		{
			Dms_documents_Response response = new Dms_documents_Response();
			response.setItemTable(getItem(conn, req.getPkey()));
			return response;
		}
		public Dms_documents getItem(SKDBManagerInterface conn, Dms_documents_pkey pkey)
		{
			return Dms_documentsDAO.getItem(conn, pkey);
		}

		private Dms_documents_Response getList(Dms_documents_Request req)
		{
			Dms_documents_Response response = new Dms_documents_Response();
			response.setItemList(getList(conn, req.getSqlOptions()));
			return response;
		}
		public List<Dms_documents> getList(SKDBManagerInterface conn, SKSqlOptions options)
		{
			return Dms_documentsDAO.getList(conn, options);
		}

		private Dms_documents_Response delete(Dms_documents_Request req)
		{
			Dms_documents_Response response = new Dms_documents_Response();
			// The DAO's delete result goes into sqlResult; the item itself is not returned.
			response.setSqlResult(delete(conn, req.getItemTable()));
			return response;
		}
		public int delete(SKDBManagerInterface conn, Dms_documents obj)
		{
			return Dms_documentsDAO.delete(conn, obj);
		}
		private Dms_documents_Response insert(Dms_documents_Request req)
		{
			Dms_documents_Response response = new Dms_documents_Response();

			//AUTOID
			if (req.getItemTable().id == 0)
			{
				// An id of 0 counts as unassigned: the next id for the item's table is fetched and
				// written back into the item before the insert.
				int autoid = Dms_documentsDAO.getNextId(conn, req.getItemTable().getTableName());
				req.getItemTable().id = autoid;
			}

			// The insert count is dropped; the response returns the item itself, including any id
			// assigned above.
			insert(conn, req.getItemTable());
			response.setItemTable(req.getItemTable());

			return response;
		}
		public int insert(SKDBManagerInterface conn, Dms_documents obj)
		{
			return Dms_documentsDAO.insert(conn, obj);
		}
		private Dms_documents_Response fastInsert(Dms_documents_Request req)
		{
			Dms_documents_Response response = new Dms_documents_Response();

			fastInsert(conn, req.getItemList());

			// The response returns the same list the request carried.
			response.setItemList(req.getItemList());

			return response;
		}
		/// <summary>
		/// Replaces the table's contents: all rows are deleted first, then the list is bulk
		/// inserted. It passes 1 where fastAppend passes the next free id, so numbering starts
		/// again.
		/// </summary>
		public int fastInsert(SKDBManagerInterface conn, List<Dms_documents> objList)
		{
			Dms_documentsDAO.deleteAll(conn, null);
			return Dms_documentsDAO.insertAll(conn, objList, null, 1);
		}
		private Dms_documents_Response fastAppend(Dms_documents_Request req)
		{
			Dms_documents_Response response = new Dms_documents_Response();

			fastAppend(conn, req.getItemList());

			response.setItemList(req.getItemList());

			return response;
		}
		public int fastAppend(SKDBManagerInterface conn, List<Dms_documents> objList)
		{
			// Appends without deleting anything, and the list is numbered from the id returned by
			// getNextId.
			int autoid = Dms_documentsDAO.getNextId(conn, null);
			return Dms_documentsDAO.insertAll(conn, objList, null, autoid);
		}
		private Dms_documents_Response update(Dms_documents_Request req)
		{
			Dms_documents_Response response = new Dms_documents_Response();

			response.setSqlResult(update(conn, req.getItemTable()));

			return response;
		}
		public int update(SKDBManagerInterface conn, Dms_documents obj)
		{
			return  Dms_documentsDAO.update(conn, obj);
		}
		private Dms_documents_Response check(Dms_documents_Request req)
		{
			return check(conn, req.getForm());
		}
		/// <summary>
		/// Does not touch the database: the form comes back unchanged inside a new response.
		/// </summary>
		public Dms_documents_Response check(SKDBManagerInterface conn, Dms_documents_form form)
		{
			Dms_documents_Response response = new Dms_documents_Response();

			response.setForm(form);

			return response;
		}
		private Dms_documents_Response create(Dms_documents_Request req)
		{
			Dms_documents_Response response = new Dms_documents_Response();

			response.setSqlResult(create(conn));

			return response;
		}
		/// <summary>
		/// Creates the table and returns the DAO's result, which the wrapper stores as sqlResult.
		/// </summary>
		public int create(SKDBManagerInterface conn)
		{
			return Dms_documentsDAO.createTable(conn);
		}
	}
}
