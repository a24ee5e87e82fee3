/*
 * Holds what a category-name action returns: one item for getItem and insert, a list for getList
 * and the bulk paths, and the form for check. delete and update counts go through the inherited
 * setSqlResult instead. Each field starts as an empty object, so a reader gets an empty item, list
 * or form rather than null when the action set nothing.
 */
using System.Collections.Generic;

namespace TaltaDex
{
	public class Com_partner_event_category_name_Response : SKResponseBase, SKResponseInterface
	{
		private Com_partner_event_category_name com_partner_event_category_name = new Com_partner_event_category_name();
		private System.Collections.Generic.List<Com_partner_event_category_name> com_partner_event_category_name_list = new System.Collections.Generic.List<Com_partner_event_category_name>();
		private Com_partner_event_category_name_form com_partner_event_category_name_form = new Com_partner_event_category_name_form();


		public Com_partner_event_category_name_Response() : base()
		{
	 
		}


		public Com_partner_event_category_name_form getForm()
		{
			return com_partner_event_category_name_form;
		}

		public void setForm(Com_partner_event_category_name_form item)
		{
			this.com_partner_event_category_name_form = item;
		}

		public System.Collections.Generic.List<Com_partner_event_category_name> getItemList()
		{
			return com_partner_event_category_name_list;
		}

		public void setItemList(System.Collections.Generic.List<Com_partner_event_category_name> items)
		{
			// Keeps the caller's list reference, which the bulk paths reuse from the request.
			this.com_partner_event_category_name_list = items;
		}

		public Com_partner_event_category_name getItemTable()
		{
			return com_partner_event_category_name;
		}

		public void setItemTable(Com_partner_event_category_name table)
		{
			// Stores the value as given; a null item from getItem would replace the empty default.
			this.com_partner_event_category_name = table;
		}

	}
}
