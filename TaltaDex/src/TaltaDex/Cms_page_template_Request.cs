/*
 * Request for the "Cms_page_template" command, naming the Cms_page_template_Action class under the
 * TaltaDex path. It carries a template bean, a list of them, a primary key and a form, all created
 * empty. It also carries a lang_id chosen by the caller. The overridden setters cast their
 * interface arguments to the concrete template types.
 */
using System.Collections.Generic;

namespace TaltaDex
{
	public class Cms_page_template_Request : SKRequestBase, SKRequestInterface {
		private static string Command = "Cms_page_template";
		private static string dftClass_path = "TaltaDex";
		private static string dftClass_name = "Cms_page_template_Action";
		/// <summary>
		/// A public static name string, "getTranslatedItem", that other code can refer to.
		/// </summary>
		public static string getTranslatedItem = "getTranslatedItem";

		private Cms_page_template cms_page_template = new Cms_page_template();
		private List<Cms_page_template> cms_page_template_list = new List<Cms_page_template>();
		private Cms_page_template_pkey cms_page_template_pkey = new Cms_page_template_pkey();
		private Cms_page_template_form cms_page_template_form = new Cms_page_template_form();
		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		public string lang_id { get; set; } = "";

		public Cms_page_template_Request() {
			command = Command;
			setClass_name(dftClass_name);
			setClass_path(dftClass_path);
		}
		public Cms_page_template getItemTable() {
			return cms_page_template;
		}
		/// <summary>
		/// Throws InvalidCastException for any other bean type; null is stored as is.
		/// </summary>
		public override void setItemTable(SKBeanInterface item) {
			cms_page_template = (Cms_page_template)item;
		}
		public List<Cms_page_template> getItemList() {
			return cms_page_template_list;
		}
		public void setItemList(List<Cms_page_template> itemList) {
			cms_page_template_list = itemList;
		}
		public Cms_page_template_pkey getPkey() {
			return cms_page_template_pkey;
		}
		public Cms_page_template_form getForm(){
			return cms_page_template_form;
		}
		public override void setForm(SKFormInterface item) {
			cms_page_template_form = (Cms_page_template_form)item;
		}
		public override void setPkey(SKPkeyInterface o) {
			cms_page_template_pkey = (Cms_page_template_pkey)o;
		}
		/// <summary>
		/// Each call returns a new, empty response.
		/// </summary>
		public override SKResponseInterface getResponseInterface() {
			return new Cms_page_template_Response();
		}
	} // class
}// namespace
