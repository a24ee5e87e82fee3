/*
 * Key object for sk_colors, naming one row by its integer id.
 */
namespace TaltaDex
{
	public class Sk_colors_pkey : SKPKeyBase, SKPkeyInterface {
		public int id { get; set; }
		public Sk_colors_pkey (){
		}
		public Sk_colors_pkey (int id){
			this.id = id;
		}
	} // end class
}// end namespace
