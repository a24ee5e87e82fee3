/*
 * Form wrapping one Cms_page_template bean behind the base item interface.
 */
namespace TaltaDex {
	public class Cms_page_template_form : SKFormBase, SKFormInterface {
		protected Cms_page_template cms_page_template = new Cms_page_template();

		public Cms_page_template_form () {
		}

		public override SKBeanInterface getItem() {
			return cms_page_template;
		} // getItem

		/// <summary>
		/// Throws InvalidCastException for any other bean type.
		/// </summary>
		public override void setItem(SKBeanInterface item) {
				cms_page_template = (Cms_page_template)item; 
		} // setItem

	} // class
} // namespace
