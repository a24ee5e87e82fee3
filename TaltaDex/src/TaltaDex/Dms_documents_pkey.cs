/*
 * Key object holding one integer id, given through the constructor or set later.
 */
namespace TaltaDex
{
	public class Dms_documents_pkey : SKPKeyBase, SKPkeyInterface {
		public int id { get; set; }
		public Dms_documents_pkey (){
		}
		public Dms_documents_pkey (int id){
			this.id = id;
		}
	} // end class
}// end namespace
