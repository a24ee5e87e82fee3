/*
 * Holds one dms_documents row as properties and fills them from a data reader that is already on
 * that row. The constructor sets the inherited table name. setFields copies each column through an
 * SKUtils helper chosen by the column's type: integers, nullable dates, booleans, or objects cast
 * to string.
 */
using System;
using System.Data.Common;

namespace TaltaDex
{
	public class Dms_documents : SKBeanBase, SKBeanInterface {
		public int id { get; set; }
		public string title { get; set; }
		public DateTime? issue_date { get; set; }
		public int publishier_id { get; set; }
		public int type_id { get; set; }
		public string doc_abstract { get; set; }
		public string description { get; set; }
		public int doc_up { get; set; }
		public int sortby { get; set; }
		public string user { get; set; }
		public string session { get; set; }
		public int doc_version { get; set; }
		public DateTime? doc_date { get; set; }
		public bool deleted { get; set; }
		public string d_user { get; set; }
		public string d_session { get; set; }
		public DateTime? d_time { get; set; }
		public int tree_id { get; set; }
		public string tags { get; set; }
		public int last_link { get; set; }
		public bool obsolete { get; set; }
		public Dms_documents (){
			tableName = "dms_documents";
		}
		public override void setFields(DbDataReader rs){
		  // A null reader leaves every property as it was.
		  if (rs != null) {
			  	// Every column is read by name from the current row, so the reader must already
			  	// have advanced onto a row. Each helper also receives the property's present
			  	// value.
			  	id= SKUtils.getDBInteger(rs,"id",id);
			  	title= (string) SKUtils.notNullObject(rs["title"],title);
			  	issue_date= SKUtils.getDBDate(rs,"issue_date",issue_date);
			  	publishier_id= SKUtils.getDBInteger(rs,"publishier_id",publishier_id);
			  	type_id= SKUtils.getDBInteger(rs,"type_id",type_id);
			  	// The column is named abstract while the property is doc_abstract, so renaming
			  	// either side means changing this string.
			  	doc_abstract= (string) SKUtils.notNullObject(rs["abstract"],doc_abstract);
			  	description= (string) SKUtils.notNullObject(rs["description"],description);
			  	doc_up= SKUtils.getDBInteger(rs,"doc_up",doc_up);
			  	sortby= SKUtils.getDBInteger(rs,"sortby",sortby);
			  	user= (string) SKUtils.notNullObject(rs["user"],user);
			  	session= (string) SKUtils.notNullObject(rs["session"],session);
			  	doc_version= SKUtils.getDBInteger(rs,"doc_version",doc_version);
			  	doc_date= SKUtils.getDBDate(rs,"doc_date",doc_date);
			  	deleted= SKUtils.getDBBoolean(rs,"deleted",deleted);
			  	d_user= (string) SKUtils.notNullObject(rs["d_user"],d_user);
			  	d_session= (string) SKUtils.notNullObject(rs["d_session"],d_session);
			  	d_time= SKUtils.getDBDate(rs,"d_time",d_time);
			  	tree_id= SKUtils.getDBInteger(rs,"tree_id",tree_id);
			  	tags= (string) SKUtils.notNullObject(rs["tags"],tags);
			  	last_link= SKUtils.getDBInteger(rs,"last_link",last_link);
			  	obsolete= SKUtils.getDBBoolean(rs,"obsolete",obsolete);
 			} // if (rs != null) 
		} // setFields
	} // end class
}// end namespace
