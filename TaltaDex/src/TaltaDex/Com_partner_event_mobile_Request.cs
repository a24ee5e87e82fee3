/*
 * Packages a mobile-event operation for Com_partner_event_mobile_Action. The constructor records
 * the command and the action class path and name. The fields hold the item, list, primary key and
 * form that the action reads by method. Each field starts as an empty instance. The overridden
 * setters cast the framework interface types they receive, so a wrong concrete type throws
 * InvalidCastException. getResponseInterface hands out the matching response type.
 */
using System;

namespace TaltaDex
{

	public class Com_partner_event_mobile_Request : SKRequestBase, SKRequestInterface
	{

	    /// <summary>
	    /// Per-class constants that the constructor copies into the inherited command and class
	    /// name and path.
	    /// </summary>
	    private static String Command = "Com_partner_event_mobile";
        private static String dftClass_path = "TaltaDex";
        private static String dftClass_name = "Com_partner_event_mobile_Action";

		private Com_partner_event_mobile com_partner_event_mobile = new Com_partner_event_mobile();
		private System.Collections.Generic.List<Com_partner_event_mobile> com_partner_event_mobile_list = new System.Collections.Generic.List<Com_partner_event_mobile>();
		private Com_partner_event_mobile_pkey com_partner_event_mobile_pkey = new Com_partner_event_mobile_pkey();
		private Com_partner_event_mobile_form com_partner_event_mobile_form = new Com_partner_event_mobile_form();

		public Com_partner_event_mobile_Request() : base()
		{
			command = Command;
			setClass_name(dftClass_name);
			setClass_path(dftClass_path);
		}

		public Com_partner_event_mobile getItemTable()
		{
			return com_partner_event_mobile;
		}

		public override void setItemTable(SKBeanInterface item)
		{
			// Throws InvalidCastException unless the bean is a Com_partner_event_mobile.
			this.com_partner_event_mobile = (Com_partner_event_mobile) item;
		}

		public System.Collections.Generic.List<Com_partner_event_mobile> getItemList()
		{
			return com_partner_event_mobile_list;
		}

		public void setItemList(System.Collections.Generic.List<Com_partner_event_mobile> itemList)
		{
			// Holds the caller's list reference rather than a copy.
			this.com_partner_event_mobile_list = itemList;
		}

		public Com_partner_event_mobile_pkey getPkey()
		{
			return com_partner_event_mobile_pkey;
		}

		public Com_partner_event_mobile_form getForm()
		{
			return com_partner_event_mobile_form;
		}

		public override void setForm(SKFormInterface item)
		{
			this.com_partner_event_mobile_form = (Com_partner_event_mobile_form) item;
		}

		public override void setPkey(SKPkeyInterface o)
		{
			this.com_partner_event_mobile_pkey = (Com_partner_event_mobile_pkey) o;
		}

		public override SKResponseInterface getResponseInterface()
		{
			// An empty response of the type the mobile action fills.
			return new Com_partner_event_mobile_Response();
		}

	}

}
