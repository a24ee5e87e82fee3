using System.Data.Common;

namespace TaltaDex
{
	public class Com_partner_banner : SKBeanBase, SKBeanInterface {
		public int id { get; set; }
		public Com_partner_banner (){
			tableName = "com_partner_banner";
		}
		/// <summary>
		/// A null reader leaves id unchanged. Otherwise the current id is passed as the fallback.
		/// </summary>
		public override void setFields(DbDataReader rs){
		  if (rs != null) {
			  	id= SKUtils.getDBInteger(rs,"id",id);
 			} // if (rs != null) 
		} // setFields
	} // end class
}// end namespace
