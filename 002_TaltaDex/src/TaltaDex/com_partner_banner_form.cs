using System.Data.Common;
using SK;
using TaltaDex;  

namespace TaltaDex {
	/**
	*  Implementation of SKFormInterface
	*/
	public class Com_partner_banner_form : SKFormBase, SKFormInterface {
		
		/// <summary>
		/// An empty form that only takes on the base form behaviour.
		/// </summary>
		public Com_partner_banner_form() {
		}
	}
}
