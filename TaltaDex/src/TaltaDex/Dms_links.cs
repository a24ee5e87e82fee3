using System.Data.Common;

namespace TaltaDex
{
	/// <summary>
	/// Bean for table dms_links with only an id. A null reader leaves it unchanged.
	/// </summary>
	public class Dms_links : SKBeanBase, SKBeanInterface {
		public int id { get; set; }
		public Dms_links (){
			tableName = "dms_links";
		}
		public override void setFields(DbDataReader rs){
		  if (rs != null) {
			  	id= SKUtils.getDBInteger(rs,"id",id);
 			} // if (rs != null) 
		} // setFields
	} // end class
}// end namespace
