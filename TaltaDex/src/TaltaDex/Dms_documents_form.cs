/*
 * Form wrapper holding one Dms_documents bean, which getItem and setItem pass as SKBeanInterface.
 */
namespace TaltaDex {
	public class Dms_documents_form : SKFormBase, SKFormInterface {
		protected Dms_documents dms_documents = new Dms_documents();

		public Dms_documents_form () {
		}

		public override SKBeanInterface getItem() {
			return dms_documents;
		} // getItem

		public override void setItem(SKBeanInterface item) {
				// A bean of another type throws InvalidCastException.
				dms_documents = (Dms_documents)item; 
		} // setItem

	} // class
} // namespace
