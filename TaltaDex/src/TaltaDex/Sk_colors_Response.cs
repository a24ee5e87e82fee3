/*
 * Holds what Sk_colors_Action returns: a bean, a list and a form, each starting as an empty
 * instance and replaced through its setter; the row count goes to setSqlResult on the base.
 */
using System.Data.Common;
using System.Collections.Generic;


namespace TaltaDex
{
	public class Sk_colors_Response : SKResponseBase, SKResponseInterface {
		Sk_colors sk_colors = new Sk_colors();
		List<Sk_colors> sk_colors_list = new List<Sk_colors>();
		Sk_colors_form sk_colors_form = new Sk_colors_form();

		public Sk_colors_Response() {}
		public Sk_colors_form getForm() {
			return sk_colors_form;
		}
		public void setForm(Sk_colors_form item) {
			sk_colors_form = item;
		}
		public List<Sk_colors> getItemList() {
			return sk_colors_list;
		}
		public void setItemList(List<Sk_colors> items) {
			sk_colors_list = items;
		}
		public Sk_colors getItemTable(){
			return sk_colors;
		}
		public void setItemTable(Sk_colors table){
			sk_colors = table;	 
	    }
	} // class
}// namespace
