/*
 * Dispatches Cms_config requests. execute matches the request's method name against the
 * SKRequestBase constants and calls a private handler. That handler unwraps the request, calls the
 * public overload of the same name with the action's conn, and wraps the outcome in a new
 * Cms_config_Response. The public overloads take an explicit connection and forward to
 * Cms_configDAO, so they work without a request object; check alone touches no database.
 */
using System;
using System.Collections.Generic;

namespace TaltaDex
{	
	public class Cms_config_Action : SKActionBase, SKActionInterface {
		public Cms_config_Action () {
		}

		// DISPATCHER
		public override SKResponseInterface execute(SKRequestInterface request) {
			// Every branch casts to Cms_config_Request, so a request of another type throws
			// InvalidCastException.
			if (request.getMethod().Equals(SKRequestBase.getItem)) {
				return getItem((Cms_config_Request)request);
			} else if (request.getMethod().Equals(SKRequestBase.getList)) {
				return getList((Cms_config_Request)request);
			} else if (request.getMethod().Equals(SKRequestBase.delete)) {
				return delete((Cms_config_Request)request);
			} else if (request.getMethod().Equals(SKRequestBase.insert)) {
				return insert((Cms_config_Request)request);
			} else if (request.getMethod().Equals(SKRequestBase.update)) {
				return update((Cms_config_Request)request);
			} else if (request.getMethod().Equals(SKRequestBase.check)) {
				return check((Cms_config_Request)request);
			} // if
			// When no method matches, the error is logged and the exception names execute and the
			// concrete class.
			SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			throw new Exception(System.Reflection.MethodBase.GetCurrentMethod().Name + " BASE METHOD CALLED " + this.GetType().FullName);
		} // execute

		private Cms_config_Response getItem(Cms_config_Request req) {
			Cms_config_Response resp = new Cms_config_Response();
			// conn is not declared in this class; it comes from the base type.
			resp.setItemTable(getItem(conn, req.getPkey()));
			return resp;
		} // getItem
		public Cms_config getItem(SKDBManagerInterface conn, Cms_config_pkey pkey) {
			return Cms_configDAO.getItem(conn, pkey);
		} // getItem
		private Cms_config_Response getList(Cms_config_Request req) {
			Cms_config_Response resp = new Cms_config_Response();
			resp.setItemList(getList(conn, req.getSqlOptions()));
			return resp;
		} // getList
		public List<Cms_config> getList(SKDBManagerInterface conn, SKSqlOptions options) {
			return Cms_configDAO.getList(conn, options);
		} // getList
		private Cms_config_Response delete(Cms_config_Request req) {
			Cms_config_Response resp = new Cms_config_Response();
			// The delete and update responses carry executeUpdate's count, not the item.
			resp.setSqlResult(delete(conn, req.getItemTable()));
			return resp;
		} // delete
		public int delete(SKDBManagerInterface conn, Cms_config obj) {
			return Cms_configDAO.delete(conn, obj);
		} // delete
		private Cms_config_Response insert(Cms_config_Request req) {
			Cms_config_Response resp = new Cms_config_Response();
			// The row count from insert is dropped, and the response echoes the request's item.
			insert(conn, req.getItemTable());
			resp.setItemTable(req.getItemTable());
			return resp;
		} // insert
		public int insert(SKDBManagerInterface conn, Cms_config obj) {
			return Cms_configDAO.insert(conn, obj);
		} // insert
		private Cms_config_Response update(Cms_config_Request req) {
			Cms_config_Response resp = new Cms_config_Response();
			resp.setSqlResult(update(conn, req.getItemTable()));
			return resp;
		} // update
		public int update(SKDBManagerInterface conn, Cms_config obj) {
			return Cms_configDAO.update(conn, obj);
		} // update
		private Cms_config_Response check(Cms_config_Request req) {
			return check(conn, req.getForm());
		} // check
		/// <summary>
		/// Does no database work: it returns the form unchanged inside a new response.
		/// </summary>
		public Cms_config_Response check(SKDBManagerInterface conn, Cms_config_form form) {
			Cms_config_Response resp = new Cms_config_Response();
			resp.setForm(form);
			return resp;
		} // check
	} // class Cms_config_Action
	
} // namespace
