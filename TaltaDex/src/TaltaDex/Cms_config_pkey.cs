/*
 * Key for one cms_config row; Cms_configDAO.getItem filters on its company_id.
 */
namespace TaltaDex
{
	public class Cms_config_pkey : SKPKeyBase, SKPkeyInterface {
		public string company_id { get; set; }
		public Cms_config_pkey (){
		}
		public Cms_config_pkey (string company_id){
			this.company_id = company_id;
		}
	} // end class
}// end namespace
