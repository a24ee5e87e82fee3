namespace TaltaDex
{
	/// <summary>
	/// Primary key carrying one integer id, set by the constructor or the property.
	/// </summary>
	public class Com_partner_banner_pkey : SKPKeyBase, SKPkeyInterface {
		public int id { get; set; }
		public Com_partner_banner_pkey (){
		}
		public Com_partner_banner_pkey (int id){
			this.id = id;
		}
	} // end class
}// end namespace
