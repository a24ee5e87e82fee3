/*
 * Form holding one Cms_config bean, initially empty; setItem replaces it and casts, so it requires
 * a Cms_config.
 */
namespace TaltaDex {
	public class Cms_config_form : SKFormBase, SKFormInterface {
		protected Cms_config cms_config = new Cms_config();

		public Cms_config_form () {
		}

		public override SKBeanInterface getItem() {
			return cms_config;
		} // getItem

		public override void setItem(SKBeanInterface item) {
				cms_config = (Cms_config)item; 
		} // setItem

	} // class
} // namespace
