/*
 * Carries a mobile-event action's result: one item for getItem and insert, a list for getList and
 * the bulk loads, and the form for check. Row counts travel through the inherited setSqlResult.
 * Each field starts as an empty object, so unset parts read as empty rather than null.
 */
using System.Collections.Generic;

namespace TaltaDex
{
	public class Com_partner_event_mobile_Response : SKResponseBase, SKResponseInterface
	{
		private Com_partner_event_mobile com_partner_event_mobile = new Com_partner_event_mobile();
		private System.Collections.Generic.List<Com_partner_event_mobile> com_partner_event_mobile_list = new System.Collections.Generic.List<Com_partner_event_mobile>();
		private Com_partner_event_mobile_form com_partner_event_mobile_form = new Com_partner_event_mobile_form();


		public Com_partner_event_mobile_Response() : base()
		{
	 
		}


		public Com_partner_event_mobile_form getForm()
		{
			return com_partner_event_mobile_form;
		}

		public void setForm(Com_partner_event_mobile_form item)
		{
			this.com_partner_event_mobile_form = item;
		}

		public System.Collections.Generic.List<Com_partner_event_mobile> getItemList()
		{
			return com_partner_event_mobile_list;
		}

		public void setItemList(System.Collections.Generic.List<Com_partner_event_mobile> items)
		{
			// Keeps the given list reference, which the bulk handlers take straight from the
			// request.
			this.com_partner_event_mobile_list = items;
		}

		public Com_partner_event_mobile getItemTable()
		{
			return com_partner_event_mobile;
		}

		public void setItemTable(Com_partner_event_mobile table)
		{
			// Stores the value unchanged, so a null item here replaces the empty default.
			this.com_partner_event_mobile = table;
		}

	}
}
