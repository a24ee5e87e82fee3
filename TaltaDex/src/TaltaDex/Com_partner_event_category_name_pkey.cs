/*
 * Key object for the category-name table, holding the integer id that identifies one row.
 */
namespace TaltaDex
{
	public class Com_partner_event_category_name_pkey : SKPKeyBase, SKPkeyInterface {
		public int id { get; set; }
		public Com_partner_event_category_name_pkey (){
		}
		public Com_partner_event_category_name_pkey (int id){
			this.id = id;
		}
	} // end class
}// end namespace
