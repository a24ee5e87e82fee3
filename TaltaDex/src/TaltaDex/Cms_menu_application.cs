/*
 * Bean for one row of the cms_menu_application table, filled column by column from a data reader
 * by setFields.
 */
using System.Data.Common;

namespace TaltaDex
{
	public class Cms_menu_application : SKBeanBase, SKBeanInterface {
		public int id { get; set; }
		public string title { get; set; }
		public string code { get; set; }
		public string icon { get; set; }
		public string intranet_path { get; set; }
		public bool enabled { get; set; }
		public bool keyed { get; set; }
		public Cms_menu_application (){
			tableName = "cms_menu_application";
		}
		public override void setFields(DbDataReader rs){
		  if (rs != null) {
			  	// Integer and boolean columns go through getDBInteger and getDBBoolean with the
			  	// reader and column name. String columns index the reader directly, and each call
			  	// gets the current value last.
			  	id= SKUtils.getDBInteger(rs,"id",id);
			  	title= (string) SKUtils.notNullObject(rs["title"],title);
			  	code= (string) SKUtils.notNullObject(rs["code"],code);
			  	icon= (string) SKUtils.notNullObject(rs["icon"],icon);
			  	intranet_path= (string) SKUtils.notNullObject(rs["intranet_path"],intranet_path);
			  	enabled= SKUtils.getDBBoolean(rs,"enabled",enabled);
			  	keyed= SKUtils.getDBBoolean(rs,"keyed",keyed);
 			} // if (rs != null) 
		} // setFields
	} // end class
}// end namespace
