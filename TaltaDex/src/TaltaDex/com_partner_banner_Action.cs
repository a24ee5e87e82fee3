using System;
using System.Collections.Generic;
using System.Data.Common;  
using SK;
using TaltaDex;
using System.Reflection;

namespace TaltaDex {
	/// <summary>
	/// Dispatches a banner request by its method name to the matching operation and casts the
	/// request to Com_partner_banner_request. Any other method name throws.
	/// </summary>
	public class Com_partner_banner_Action : SKActionBase, SKActionInterface {
		public Com_partner_banner_Action() {
		}
		public override SKResponseInterface execute(SKRequestInterface request) {
			if (request.getMethod().Equals(SKRequestBase.getItem)) 
				return getItem((Com_partner_banner_request)request);
			if (request.getMethod().Equals(SKRequestBase.getList)) 
				return getList((Com_partner_banner_request)request);
			if (request.getMethod().Equals(SKRequestBase.delete)) 
				return delete((Com_partner_banner_request)request);
			if (request.getMethod().Equals(SKRequestBase.insert)) 
				return insert((Com_partner_banner_request)request);
			if (request.getMethod().Equals(SKRequestBase.update)) 
				return update((Com_partner_banner_request)request);
			if (request.getMethod().Equals(SKRequestBase.check))
				return check((Com_partner_banner_request)request);
			SKLog.log(SKLOGLEVEL.SKLOGLEVEL_ERROR, "BASE METHOD CALLED");
			// The exception names this method and the concrete action type so that an unhandled
			// method can be found.
			throw new Exception(MethodBase.GetCurrentMethod().Name + " BASE METHOD CALLED " + this.GetType().FullName);
		}
		
		/**
		* Implementing the getItem method passing request and response objects
		*/
		private Com_partner_banner_response getItem(Com_partner_banner_request req) {
			Com_partner_banner_response res = new Com_partner_banner_response();
			res.setItemTable(getItem(conn, req.getPkey()));
			return res;
		}
		
		/**
		* Implementing the getItem method passing only object paramiters
		*/
		public Com_partner_banner getItem(SKDBManagerInterface conn, Com_partner_banner_pkey pkey) {
			return Com_partner_bannerDAO.getItem(conn, pkey);
		}
		
		/**
		* Implementing the getLista method passing request and response objects
		*/
		private Com_partner_banner_response getList(Com_partner_banner_request req) {
			Com_partner_banner_response res = new Com_partner_banner_response();
			res.setItemList(getList(conn, req.getSqlOptions()));
			return res;
		}
		
		/**
		* Implementing the getList method passing only object paramiters
		*/
		public List<Com_partner_banner> getList(SKDBManagerInterface conn, SKSqlOptions options) {
			return Com_partner_bannerDAO.getList(conn, options);
		}
		
		/**
		* Implementing the delete method passing request and response objects
		*/
		private Com_partner_banner_response delete(Com_partner_banner_request req) {
			Com_partner_banner_response res = new Com_partner_banner_response();
			res.setSqlResult(delete(conn, req.getItemTable()));
			return res;
		}
		
		/**
		* Implementing the delete method passing only object paramiters
		*/
		public int delete(SKDBManagerInterface conn, Com_partner_banner obj) {
			return Com_partner_bannerDAO.delete(conn, obj);
		}
		
		/**
		* Implementing the insert method passing request and response objects
		*/
		private Com_partner_banner_response insert(Com_partner_banner_request req) {
			Com_partner_banner_response res = new Com_partner_banner_response();
			// The insert result count is ignored, and the response echoes back the item that was
			// sent.
			insert(conn, req.getItemTable());
			res.setItemTable(req.getItemTable());
			return res;
		}
		
		/**
		* Implementing the insert method passing only object paramiters
		*/
		public int insert(SKDBManagerInterface conn, Com_partner_banner obj) {
			return Com_partner_bannerDAO.insert(conn, obj);
		}
		
		/**
		* Implementing the update method passing request and response objects
		*/
		private Com_partner_banner_response update(Com_partner_banner_request req) {
			Com_partner_banner_response res = new Com_partner_banner_response();
			res.setSqlResult(update(conn, req.getItemTable()));
			return res;
		}
		
		/**
		* Implementing the update method passing only object paramiters
		*/
		public int update(SKDBManagerInterface conn, Com_partner_banner obj) {
			return Com_partner_bannerDAO.update(conn, obj);
		}
		
		/**
		* Implementing the check method passing request and response objects
		*/
		private Com_partner_banner_response check(Com_partner_banner_request req) {
			// Validation does nothing here beyond echoing the form back in a new response.
			return check(conn, req.getForm());
		}
		
		/**
		* Implementing the check method passing only object params
		*/
		public Com_partner_banner_response check(SKDBManagerInterface conn, Com_partner_banner_form form) {
			// The form is returned as it came in, with no checks applied.
			Com_partner_banner_response res = new Com_partner_banner_response();
			res.setForm(form);
			return res;
		}
	}
}
