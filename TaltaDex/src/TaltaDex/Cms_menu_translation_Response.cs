/*
 * Response holding a translation bean, a list of them and a form, with typed getters and setters.
 * Unlike the request, its setters take the concrete types, so no casts are involved.
 */
using System.Collections.Generic;

namespace TaltaDex
{
	public class Cms_menu_translation_Response : SKResponseBase, SKResponseInterface {
		/// <summary>
		/// The fields start as empty objects, so a getter returns null only after a setter was
		/// given null.
		/// </summary>
		Cms_menu_translation cms_menu_translation = new Cms_menu_translation();
		List<Cms_menu_translation> cms_menu_translation_list = new List<Cms_menu_translation>();
		Cms_menu_translation_form cms_menu_translation_form = new Cms_menu_translation_form();

		public Cms_menu_translation_Response() {}
		public Cms_menu_translation_form getForm() {
			return cms_menu_translation_form;
		}
		public void setForm(Cms_menu_translation_form item) {
			cms_menu_translation_form = item;
		}
		public List<Cms_menu_translation> getItemList() {
			return cms_menu_translation_list;
		}
		public void setItemList(List<Cms_menu_translation> items) {
			cms_menu_translation_list = items;
		}
		public Cms_menu_translation getItemTable(){
			return cms_menu_translation;
		}
		public void setItemTable(Cms_menu_translation table){
			cms_menu_translation = table;
		}
	} // class
}// namespace
