/*
 * Key object holding one integer id, given through the constructor or set later.
 */
namespace TaltaDex
{
	public class Com_partner_shop_mobile_pkey : SKPKeyBase, SKPkeyInterface {
		public int id { get; set; }
		public Com_partner_shop_mobile_pkey (){
		}
		public Com_partner_shop_mobile_pkey (int id){
			this.id = id;
		}
	} // end class
}// end namespace
