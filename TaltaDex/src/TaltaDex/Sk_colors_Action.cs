/*
 * Serves Sk_colors requests: execute picks a handler by the request's method name, each private
 * handler wraps a public method that takes a connection, and those public methods delegate to
 * Sk_colorsDAO. The private handlers use the conn inherited from SKActionBase and build an
 * Sk_colors_Response carrying the item, list, row count or form. Insert numbers a new row when its
 * id is 0, fastInsert replaces the whole table, and fastAppend numbers rows after the current
 * maximum id.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;


namespace TaltaDex
{	
	public class Sk_colors_Action : SKActionBase, SKActionInterface {
		public Sk_colors_Action () {
		}

		// DISPATCHER
		public override SKResponseInterface execute(SKRequestInterface request) {
			// Each branch casts the request to Sk_colors_Request, so another request type throws
			// InvalidCastException; a method name matching none of the eight constants is logged
			// and ends in an exception.
			if (request.getMethod().Equals(SKRequestBase.getItem)) {
				return getItem((Sk_colors_Request)request);
			} else if (request.getMethod().Equals(SKRequestBase.getList)) {
                return getList((Sk_colors_Request)request);
            } else if (request.getMethod().Equals(SKRequestBase.delete)) {
                return delete((Sk_colors_Request)request);
            } else if (request.getMethod().Equals(SKRequestBase.insert)) {
                return insert((Sk_colors_Request)request);
            } else if (request.getMethod().Equals(SKRequestBase.fastInsert)) {
                return fastInsert((Sk_colors_Request)request);
            } else if (request.getMethod().Equals(SKRequestBase.fastAppend)) {
                return fastAppend((Sk_colors_Request)request);
			} else if (request.getMethod().Equals(SKRequestBase.update)) {
				return update((Sk_colors_Request)request);
			} else if (request.getMethod().Equals(SKRequestBase.check)) {
				return check((Sk_colors_Request)request);
			} // if
			SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception(System.Reflection.MethodBase.GetCurrentMethod().Name + " BASE METHOD CALLED " + this.GetType().FullName);
		} // execute

		private Sk_colors_Response getItem(Sk_colors_Request req) {
			Sk_colors_Response resp = new Sk_colors_Response();
			// Returns the row for the request's key; the result when no row matches comes from
			// getGenericItem.
			resp.setItemTable(getItem(conn, req.getPkey()));
			return resp;
		} // getItem
		public Sk_colors getItem(SKDBManagerInterface conn, Sk_colors_pkey pkey) {
			return Sk_colorsDAO.getItem(conn, pkey);
		} // getItem
		private Sk_colors_Response getList(Sk_colors_Request req) {
			Sk_colors_Response resp = new Sk_colors_Response();
			resp.setItemList(getList(conn, req.getSqlOptions()));
			return resp;
		} // getList
		public List<Sk_colors> getList(SKDBManagerInterface conn, SKSqlOptions options) {
			return Sk_colorsDAO.getList(conn, options);
		} // getList
		private Sk_colors_Response delete(Sk_colors_Request req) {
			Sk_colors_Response resp = new Sk_colors_Response();
			resp.setSqlResult(delete(conn, req.getItemTable()));
			return resp;
		} // delete
		public int delete(SKDBManagerInterface conn, Sk_colors obj) {
			return Sk_colorsDAO.delete(conn, obj);
		} // delete
		private Sk_colors_Response insert(Sk_colors_Request req) {
			Sk_colors_Response resp = new Sk_colors_Response();
			// An id of 0 marks a new row: the next id is read from the bean's own table before
			// inserting, so the response returns the bean with that id. The row count from insert
			// is not passed on.
			if (req.getItemTable().id == 0) {
					int nextId = Sk_colorsDAO.getNextId(conn, req.getItemTable().getTableName());
					req.getItemTable().id = nextId;
			} // if
			insert(conn, req.getItemTable());
			resp.setItemTable(req.getItemTable());
			return resp;
		} // insert
		public int insert(SKDBManagerInterface conn, Sk_colors obj) {
			return Sk_colorsDAO.insert(conn, obj);
		} // insert
        private Sk_colors_Response fastInsert(Sk_colors_Request req) {
            Sk_colors_Response resp = new Sk_colors_Response();
            fastInsert(conn, req.getItemList());
            resp.setItemList(req.getItemList());
            return resp;
        } // fastInsert
        public int fastInsert(SKDBManagerInterface conn, List<Sk_colors> objList) {
            // Empties the default sk_colors table, then inserts the list with ids 1 to n,
            // replacing whatever ids the items held.
            Sk_colorsDAO.deleteAll(conn);
            return Sk_colorsDAO.insertAll(conn, objList, null, 1);
        } // fastInsert
        private Sk_colors_Response fastAppend(Sk_colors_Request req) {
            Sk_colors_Response resp = new Sk_colors_Response();
            fastAppend(conn, req.getItemList());
            resp.setItemList(req.getItemList());
            return resp;
        } // fastAppend
        public int fastAppend(SKDBManagerInterface conn, List<Sk_colors> objList) {
            // Numbering continues after the current maximum: with max(id) 41 and three items, the
            // new ids are 42, 43 and 44.
            int startId = Sk_colorsDAO.getNextId(conn);
            return Sk_colorsDAO.insertAll(conn, objList, null, startId);
        } // fastAppend
		private Sk_colors_Response update(Sk_colors_Request req) {
			Sk_colors_Response resp = new Sk_colors_Response();
			resp.setSqlResult(update(conn, req.getItemTable()));
			return resp;
		} // update
		public int update(SKDBManagerInterface conn, Sk_colors obj) {
			return Sk_colorsDAO.update(conn, obj);
		} // update
		private Sk_colors_Response check(Sk_colors_Request req) {
			// No database work happens for check; the form is only echoed back in a new response.
			return check(conn, req.getForm());
		} // check
		public Sk_colors_Response check(SKDBManagerInterface conn, Sk_colors_form form) {
			Sk_colors_Response resp = new Sk_colors_Response();
			resp.setForm(form);
			return resp;
		} // check
	} // class Sk_colors_Action
	
} // namespace
