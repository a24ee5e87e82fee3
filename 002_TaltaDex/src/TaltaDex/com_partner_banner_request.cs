using System.Data.Common; 
using SK;
using TaltaDex; 

namespace TaltaDex {
	/// <summary>
	/// Fields start as empty objects, and the key starts at 0, so the getters never return null
	/// unless a setter was given null.
	/// </summary>
	public class Com_partner_banner_request : SKRequestBase, SKRequestInterface {
		private Com_partner_banner com_partner_banner = new Com_partner_banner();
		private Com_partner_banner_pkey com_partner_banner_pkey = new Com_partner_banner_pkey((int)0);
		private Com_partner_banner_form com_partner_banner_form = new Com_partner_banner_form();

		public Com_partner_banner_request() {
		}
		
		public Com_partner_banner getItemTable() {
			return com_partner_banner;
		}
		
		public Com_partner_banner_pkey getPkey() {
			return com_partner_banner_pkey;
		}
		
		public Com_partner_banner_form getForm() {
			return com_partner_banner_form;
		}
		
		public override void setForm(SKFormInterface item) {
			// The cast throws if the form is not a Com_partner_banner_form.
			com_partner_banner_form = (Com_partner_banner_form)item;
		}
		
		public override void setPkey(SKPkeyInterface o) {
			// The cast throws if the key is not a Com_partner_banner_pkey.
			com_partner_banner_pkey = (Com_partner_banner_pkey)o;
		}
	}
}
