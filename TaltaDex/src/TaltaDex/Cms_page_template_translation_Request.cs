/*
 * Request object for cms_page_template_translation operations, carrying one item, a list of items,
 * a primary key and a form. The constructor sets the command name and the class name and path of
 * Cms_page_template_translation_Action. Each field starts as an empty instance, so the getters
 * return non-null objects until a setter stores null. The overriding setters cast their argument
 * to the concrete type, and any other type throws InvalidCastException.
 */
using System.Collections.Generic;

namespace TaltaDex
{
	public class Cms_page_template_translation_Request : SKRequestBase, SKRequestInterface
	{

		/// <summary>
		/// Command name shared by every request of this type.
		/// </summary>
		private static string Command = "Cms_page_template_translation";

		/// <summary>
		/// Together with dftClass_name, this names TaltaDex.Cms_page_template_translation_Action.
		/// </summary>
		private static string dftClass_path = "TaltaDex";
		private static string dftClass_name = "Cms_page_template_translation_Action";

		private Cms_page_template_translation cms_page_template_translation = new Cms_page_template_translation();
		private List<Cms_page_template_translation> cms_page_template_translation_list = new List<Cms_page_template_translation>();

		//
		//	pkey
		//
		private Cms_page_template_translation_pkey cms_page_template_translation_pkey = new Cms_page_template_translation_pkey();

		//
		//	form
		//
		Cms_page_template_translation_form cms_page_template_translation_form = new Cms_page_template_translation_form();

		/// <summary>
		/// The base fields are set at construction, so a new request already points at its action
		/// class.
		/// </summary>
		public Cms_page_template_translation_Request() 
		{
			this.command = Command;
			this.setClass_name( dftClass_name);
			this.setClass_path( dftClass_path);
		}

		public Cms_page_template_translation getItemTable() { return this.cms_page_template_translation; }
		/// <summary>
		/// The item is stored by reference, not copied.
		/// </summary>
		public override void setItemTable(SKBeanInterface item) { this.cms_page_template_translation = (Cms_page_template_translation) item; }
		public List<Cms_page_template_translation> getItemList() { return this.cms_page_template_translation_list; }
		public void setItemList(List<Cms_page_template_translation> itemList) { this.cms_page_template_translation_list = itemList; }
		public Cms_page_template_translation_pkey getPkey() { return cms_page_template_translation_pkey; }
		public Cms_page_template_translation_form getForm() { return cms_page_template_translation_form; }
		public override void setForm(SKFormInterface item) { this.cms_page_template_translation_form = (Cms_page_template_translation_form) item; }
		public override void setPkey(SKPkeyInterface o) { this.cms_page_template_translation_pkey = (Cms_page_template_translation_pkey) o; }
		/// <summary>
		/// Returns a fresh, empty response each time it is called.
		/// </summary>
		public override SKResponseInterface getResponseInterface() { return new Cms_page_template_translation_Response(); }
	}
}
