/*
 * Form wrapper holding one Dms_links bean, passed as SKBeanInterface. setItem casts, so other bean
 * types throw.
 */
namespace TaltaDex {
	public class Dms_links_form : SKFormBase, SKFormInterface {
		protected Dms_links dms_links = new Dms_links();

		public Dms_links_form () {
		}

		public override SKBeanInterface getItem() {
			return dms_links;
		} // getItem

		public override void setItem(SKBeanInterface item) {
				dms_links = (Dms_links)item; 
		} // setItem

	} // class
} // namespace
