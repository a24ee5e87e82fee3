/*
 * Carries one Com_partner_banner call. It names Com_partner_banner_Action in TaltaDex as its
 * handler class and holds the bean, primary key and form that the action reads. Each of these
 * starts as a fresh default object, so the getters return a value before any setter runs.
 */
using System.Data.Common; 
using SK;
using TaltaDex; 

namespace TaltaDex {
	public class Com_partner_banner_request : SKRequestBase, SKRequestInterface {
		private static string Command = "Com_partner_banner";
		private static string dftClass_path = "TaltaDex";
		private static string dftClass_name = "Com_partner_banner_Action";
		private Com_partner_banner com_partner_banner = new Com_partner_banner();
		/// <summary>
		/// The default key is built with 0.
		/// </summary>
		private Com_partner_banner_pkey com_partner_banner_pkey = new Com_partner_banner_pkey(0);
		private Com_partner_banner_form com_partner_banner_form = new Com_partner_banner_form();

		public Com_partner_banner_request() {
			command = Command;
			setClass_name(dftClass_name);
			setClass_path(dftClass_path);
		}
		
		public Com_partner_banner getItemTable() {
			return com_partner_banner;
		}
		
		/// <summary>
		/// The setters cast their interface argument, so an object of another type throws
		/// InvalidCastException here.
		/// </summary>
		public override void setItemTable(SKBeanInterface item) {
			com_partner_banner = (Com_partner_banner)item;
		}
		
		public Com_partner_banner_pkey getPkey() {
			return com_partner_banner_pkey;
		}
		
		public Com_partner_banner_form getForm() {
			return com_partner_banner_form;
		}
		
		public override void setForm(SKFormInterface item) {
			com_partner_banner_form = (Com_partner_banner_form)item;
		}
		
		public override void setPkey(SKPkeyInterface o) {
			com_partner_banner_pkey = (Com_partner_banner_pkey)o;
		}
		
		/// <summary>
		/// Each call returns a new, empty response.
		/// </summary>
		public override SKResponseInterface getResponseInterface() {
			return new Com_partner_banner_response();
		}
	}
}
