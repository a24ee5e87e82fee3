/*
 * Wraps one Com_partner_banner item for the SKFormBase getItem and setItem calls, starting from a
 * newly constructed item.
 */
using System.Data.Common;
using SK;
using TaltaDex;  

namespace TaltaDex {
	/**
	*  Implementation of SKFormInterface
	*/
	public class Com_partner_banner_form : SKFormBase, SKFormInterface {
		protected Com_partner_banner com_partner_banner = new Com_partner_banner();
		
		public Com_partner_banner_form() {
		}
		
		public override SKBeanInterface getItem() {
			return com_partner_banner;
		}
		
		public override void setItem(SKBeanInterface item) {
			// The cast throws if the item is not a Com_partner_banner.
			com_partner_banner = (Com_partner_banner)item;
		}
	}
}
