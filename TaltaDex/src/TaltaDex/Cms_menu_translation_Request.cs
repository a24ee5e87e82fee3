/*
 * Request for the "Cms_menu_translation" command, naming the Cms_menu_translation_Action class
 * under the TaltaDex path. It holds one bean, a list of beans, a primary key and a form, all
 * created empty so the getters return objects before any setter runs. The overridden setters take
 * base interfaces and cast them to the concrete types.
 */
using System.Collections.Generic;

namespace TaltaDex
{
	public class Cms_menu_translation_Request : SKRequestBase, SKRequestInterface {
		private static string Command = "Cms_menu_translation";
		private static string dftClass_path = "TaltaDex";
		private static string dftClass_name = "Cms_menu_translation_Action";

		private Cms_menu_translation cms_menu_translation = new Cms_menu_translation();
		private List<Cms_menu_translation> cms_menu_translation_list = new List<Cms_menu_translation>();
		private Cms_menu_translation_pkey cms_menu_translation_pkey = new Cms_menu_translation_pkey();
		private Cms_menu_translation_form cms_menu_translation_form = new Cms_menu_translation_form();

		public Cms_menu_translation_Request() {
			command = Command;
			setClass_name(dftClass_name);
			setClass_path(dftClass_path);
		}
		public Cms_menu_translation getItemTable() {
			return cms_menu_translation;
		}
		/// <summary>
		/// The cast throws InvalidCastException if another bean type is passed; a null item is
		/// stored as null.
		/// </summary>
		public override void setItemTable(SKBeanInterface item) {
			cms_menu_translation = (Cms_menu_translation)item;
		}
		public List<Cms_menu_translation> getItemList() {
			return cms_menu_translation_list;
		}
		public void setItemList(List<Cms_menu_translation> itemList) {
			cms_menu_translation_list = itemList;
		}
		public Cms_menu_translation_pkey getPkey() {
			return cms_menu_translation_pkey;
		}
		public Cms_menu_translation_form getForm(){
			return cms_menu_translation_form;
		}
		/// <summary>
		/// Same cast rule as setItemTable: a form of any other type throws.
		/// </summary>
		public override void setForm(SKFormInterface item) {
			cms_menu_translation_form = (Cms_menu_translation_form)item;
		}
		public override void setPkey(SKPkeyInterface o) {
			cms_menu_translation_pkey = (Cms_menu_translation_pkey)o;
		}
		/// <summary>
		/// Each call returns a new, empty response object rather than a shared one.
		/// </summary>
		public override SKResponseInterface getResponseInterface() {
			return new Cms_menu_translation_Response();
		}
	} // class
}// namespace
