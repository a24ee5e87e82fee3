/*
 * Bean for one cms_config row. Its properties mirror the table's columns, and setFields copies
 * them from a data reader.
 */
using System.Data.Common;

namespace TaltaDex
{
	public class Cms_config : SKBeanBase, SKBeanInterface {
		public string company_id { get; set; }
		public string template_path { get; set; }
		public string tags_path { get; set; }
		public string res_path { get; set; }
		public int contact_email_template_id { get; set; }
		public string contact_email_receivers { get; set; }
		public string default_lang { get; set; }
		public Cms_config (){
			// tableName is fixed here. Cms_configDAO builds its delete, insert and update
			// statements from this bean's getTableName().
			tableName = "cms_config";
		}
		public override void setFields(DbDataReader rs){
		  // A null reader leaves every property unchanged.
		  if (rs != null) {
			  	company_id= (string) SKUtils.notNullObject(rs["company_id"],company_id);
			  	template_path= (string) SKUtils.notNullObject(rs["template_path"],template_path);
			  	tags_path= (string) SKUtils.notNullObject(rs["tags_path"],tags_path);
			  	res_path= (string) SKUtils.notNullObject(rs["res_path"],res_path);
			  	// The integer column goes through getDBInteger with the reader and column name,
			  	// while string columns index the reader directly; each call gets the current value
			  	// last.
			  	contact_email_template_id= SKUtils.getDBInteger(rs,"contact_email_template_id",contact_email_template_id);
			  	contact_email_receivers= (string) SKUtils.notNullObject(rs["contact_email_receivers"],contact_email_receivers);
			  	default_lang= (string) SKUtils.notNullObject(rs["default_lang"],default_lang);
 			} // if (rs != null) 
		} // setFields
	} // end class
}// end namespace
