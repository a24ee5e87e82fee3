/*
 * Row object for the cms_menu_translation table. The constructor records the table name, and
 * setFields copies one data-reader row into the five properties through SKUtils helpers, passing
 * each property's current value as the last argument.
 */
using System.Data.Common;

namespace TaltaDex
{
	public class Cms_menu_translation : SKBeanBase, SKBeanInterface {
		public int id { get; set; }
		public int cms_menu_id { get; set; }
		public string lang_id { get; set; }
		public string title { get; set; }
		public string description { get; set; }
		public Cms_menu_translation (){
			tableName = "cms_menu_translation";
		}
		public override void setFields(DbDataReader rs){
		  // A null reader leaves every property unchanged.
		  if (rs != null) {
			  	id= SKUtils.getDBInteger(rs,"id",id);
			  	cms_menu_id= SKUtils.getDBInteger(rs,"cms_menu_id",cms_menu_id);
			  	lang_id= (string) SKUtils.notNullObject(rs["lang_id"],lang_id);
			  	title= (string) SKUtils.notNullObject(rs["title"],title);
			  	description= (string) SKUtils.notNullObject(rs["description"],description);
 			} // if (rs != null) 
		} // setFields
	} // end class
}// end namespace
