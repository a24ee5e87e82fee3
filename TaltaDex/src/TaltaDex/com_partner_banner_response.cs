/*
 * Returns the outcome of a Com_partner_banner action. The action stores a single bean for getItem
 * and insert, a list for getList, and the form for check. Each field starts empty rather than
 * null, so reading a slot the action did not fill gives an empty bean, list or form.
 */
using System.Collections.Generic;
using System.Data.Common;
using SK;
using TaltaDex;  

namespace TaltaDex {
	/**
	*  here i have to implements all methods defined in the
	*  ResponseInterface that are: getItemList, setItemList, getItemTable, setItemTable
	*/
	public class Com_partner_banner_response : SKResponseBase, SKResponseInterface {
		private Com_partner_banner com_partner_banner = new Com_partner_banner();
		private List<Com_partner_banner> com_partner_banner_list = new List<Com_partner_banner>();
		private Com_partner_banner_form com_partner_banner_form = new Com_partner_banner_form();
		
		public Com_partner_banner_response() {
		}
		
		public Com_partner_banner_form getForm() {
			return com_partner_banner_form;
		}
		
		public void setForm(Com_partner_banner_form item) {
			com_partner_banner_form = item;
		}
		
		/**
		*  Methods of SKResponseInterface implemented 
		*/
		public List<Com_partner_banner> getItemList() {
			return com_partner_banner_list;
		}
		
		public void setItemList(List<Com_partner_banner> items) {
			// Stores the caller's list instance itself.
			com_partner_banner_list = items;
		}
		
		public Com_partner_banner getItemTable() {
			return com_partner_banner;
		}
		
		public void setItemTable(Com_partner_banner table) {
			com_partner_banner = table;
		}
	}
}
