/*
 * Carries a category-name operation from the caller to its action. The constructor copies the
 * command name and the action class path and name into the inherited request state. Typed fields
 * hold the single item, item list, primary key and form that
 * Com_partner_event_category_name_Action reads. All four start as new empty objects, so the
 * getters return null only if a setter stored null. The overridden setters take framework
 * interface types and cast them, which throws InvalidCastException for any other concrete type.
 */
using System;

namespace TaltaDex
{

	public class Com_partner_event_category_name_Request : SKRequestBase, SKRequestInterface
	{

	    /// <summary>
	    /// These statics are fixed for the class, and the constructor copies them into the
	    /// inherited command and class name and path.
	    /// </summary>
	    private static String Command = "Com_partner_event_category_name";
        private static String dftClass_path = "TaltaDex";
        private static String dftClass_name = "Com_partner_event_category_name_Action";

		private Com_partner_event_category_name com_partner_event_category_name = new Com_partner_event_category_name();
		private System.Collections.Generic.List<Com_partner_event_category_name> com_partner_event_category_name_list = new System.Collections.Generic.List<Com_partner_event_category_name>();
		private Com_partner_event_category_name_pkey com_partner_event_category_name_pkey = new Com_partner_event_category_name_pkey();
		private Com_partner_event_category_name_form com_partner_event_category_name_form = new Com_partner_event_category_name_form();

		public Com_partner_event_category_name_Request() : base()
		{
			command = Command;
			setClass_name(dftClass_name);
			setClass_path(dftClass_path);
		}

		public Com_partner_event_category_name getItemTable()
		{
			return com_partner_event_category_name;
		}

		public override void setItemTable(SKBeanInterface item)
		{
			// The cast fails for any bean that is not a Com_partner_event_category_name.
			this.com_partner_event_category_name = (Com_partner_event_category_name) item;
		}

		public System.Collections.Generic.List<Com_partner_event_category_name> getItemList()
		{
			return com_partner_event_category_name_list;
		}

		/// <summary>
		/// Stores the list reference itself, so insertAll's id assignment changes these same
		/// objects.
		/// </summary>
		public void setItemList(System.Collections.Generic.List<Com_partner_event_category_name> itemList)
		{
			this.com_partner_event_category_name_list = itemList;
		}

		public Com_partner_event_category_name_pkey getPkey()
		{
			return com_partner_event_category_name_pkey;
		}

		public Com_partner_event_category_name_form getForm()
		{
			return com_partner_event_category_name_form;
		}

		public override void setForm(SKFormInterface item)
		{
			this.com_partner_event_category_name_form = (Com_partner_event_category_name_form) item;
		}

		public override void setPkey(SKPkeyInterface o)
		{
			this.com_partner_event_category_name_pkey = (Com_partner_event_category_name_pkey) o;
		}

		public override SKResponseInterface getResponseInterface()
		{
			// Gives the framework an empty response of the type this request's action returns.
			return new Com_partner_event_category_name_Response();
		}

	}

}
