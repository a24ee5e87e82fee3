/*
 * Maps one row of the com_partner_event_category_name table: the constructor records the table
 * name, and setFields copies id, title, sortby and keyed from the reader, passing each current
 * value to the SKUtils helpers as fallback.
 */
using System.Data.Common;

namespace TaltaDex
{
	public class Com_partner_event_category_name : SKBeanBase, SKBeanInterface {
		public int id { get; set; }
		public string title { get; set; }
		public int sortby { get; set; }
		public bool keyed { get; set; }
		public Com_partner_event_category_name (){
			tableName = "com_partner_event_category_name";
		}
		public override void setFields(DbDataReader rs){
		  if (rs != null) {
			  	id= SKUtils.getDBInteger(rs,"id",id);
			  	title= (string) SKUtils.notNullObject(rs["title"],title);
			  	sortby= SKUtils.getDBInteger(rs,"sortby",sortby);
			  	keyed= SKUtils.getDBBoolean(rs,"keyed",keyed);
 			} // if (rs != null) 
		} // setFields
	} // end class
}// end namespace
