/*
 * Response carrying a template bean, a list of templates and a form. It has typed getters and
 * setters, so no casting is involved.
 */
using System.Collections.Generic;

namespace TaltaDex
{
	public class Cms_page_template_Response : SKResponseBase, SKResponseInterface {
		/// <summary>
		/// The fields start as empty objects, so the getters return null only after a setter stores
		/// null.
		/// </summary>
		Cms_page_template cms_page_template = new Cms_page_template();
		List<Cms_page_template> cms_page_template_list = new List<Cms_page_template>();
		Cms_page_template_form cms_page_template_form = new Cms_page_template_form();

		public Cms_page_template_Response() {}
		public Cms_page_template_form getForm() {
			return cms_page_template_form;
		}
		public void setForm(Cms_page_template_form item) {
			cms_page_template_form = item;
		}
		public List<Cms_page_template> getItemList() {
			return cms_page_template_list;
		}
		public void setItemList(List<Cms_page_template> items) {
			cms_page_template_list = items;
		}
		public Cms_page_template getItemTable(){
			return cms_page_template;
		}
		public void setItemTable(Cms_page_template table){
			cms_page_template = table;
		}
	} // class
}// namespace
