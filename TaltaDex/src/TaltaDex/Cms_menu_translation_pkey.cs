/*
 * Primary key carrying one integer id, set by the constructor or the property.
 */
namespace TaltaDex
{
	public class Cms_menu_translation_pkey : SKPKeyBase, SKPkeyInterface {
		public int id { get; set; }
		public Cms_menu_translation_pkey (){
		}
		public Cms_menu_translation_pkey (int id){
			this.id = id;
		}
	} // end class
}// end namespace
