/*
 * Holds what the translation actions send back: a single item, a list or a form. Each field starts
 * as an empty instance, so the getters are non-null by default. The setters store the given
 * reference without copying it, and row counts go through the inherited setSqlResult.
 */
using System.Collections.Generic;

namespace TaltaDex
{
	public class Cms_page_template_translation_Response : SKResponseBase, SKResponseInterface
	{
		/// <summary>
		/// Remains an empty bean unless getItem or insert replaces it.
		/// </summary>
		private Cms_page_template_translation cms_page_template_translation = new Cms_page_template_translation();
		private List<Cms_page_template_translation> cms_page_template_translation_list = new List<Cms_page_template_translation>();

		private Cms_page_template_translation_form cms_page_template_translation_form = new Cms_page_template_translation_form();

		public Cms_page_template_translation_Response() { }

		public Cms_page_template_translation_form getForm() { return cms_page_template_translation_form; }
		public void setForm(Cms_page_template_translation_form item) { cms_page_template_translation_form = item; }
		public List<Cms_page_template_translation> getItemList() { return cms_page_template_translation_list; }
		public void setItemList(List<Cms_page_template_translation> items) { cms_page_template_translation_list = items; }
		public Cms_page_template_translation getItemTable() { return cms_page_template_translation; }
		public void setItemTable(Cms_page_template_translation table) { cms_page_template_translation = table; }
	}
}
