/*
 * Form that wraps one Cms_menu_translation bean behind the base item interface.
 */
namespace TaltaDex {
	public class Cms_menu_translation_form : SKFormBase, SKFormInterface {
		protected Cms_menu_translation cms_menu_translation = new Cms_menu_translation();

		public Cms_menu_translation_form () {
		}

		public override SKBeanInterface getItem() {
			return cms_menu_translation;
		} // getItem

		/// <summary>
		/// Throws InvalidCastException for any other bean type.
		/// </summary>
		public override void setItem(SKBeanInterface item) {
				cms_menu_translation = (Cms_menu_translation)item; 
		} // setItem

	} // class
} // namespace
