/*
 * Row object for the com_partner_shop_mobile table, holding a shop's contact details, images,
 * coordinates and links. The constructor records the table name. setFields copies one reader row
 * into the properties, using typed helpers for the id, priority and coordinates and notNullObject
 * for the text columns. Each helper receives the property's current value as its last argument.
 */
using System;
using System.Data.Common;

namespace TaltaDex
{
	public class Com_partner_shop_mobile : SKBeanBase, SKBeanInterface {
		public int id { get; set; }
		public string id_gruppo { get; set; }
		public string id_subgruppo { get; set; }
		public string rag_soc { get; set; }
		public string indirizzo { get; set; }
		public string citta { get; set; }
		public string provincia { get; set; }
		public string nazione { get; set; }
		public string piva { get; set; }
		public string telefono { get; set; }
		public string fax { get; set; }
		public string email { get; set; }
		public string cell { get; set; }
		public double latitude { get; set; }
		public double longitude { get; set; }
		public string img1 { get; set; }
		public string img2 { get; set; }
		public string img3 { get; set; }
		public string sarch_key { get; set; }
		public string info { get; set; }
		public string orari { get; set; }
		public string ateco { get; set; }
		public string web { get; set; }
		public string facebook { get; set; }
		public string twitter { get; set; }
		public string direct_link { get; set; }
		public string direct_link_type { get; set; }
		public int priority { get; set; }
		public Com_partner_shop_mobile (){
			tableName = "com_partner_shop_mobile";
		}
		public override void setFields(DbDataReader rs){
		  // A null reader leaves every property unchanged.
		  if (rs != null) {
			  	id= SKUtils.getDBInteger(rs,"id",id);
			  	// Convert.ToString, unlike the casts below, also accepts a non-string column
			  	// value, so a numeric 7 becomes "7".
			  	id_gruppo= Convert.ToString(SKUtils.notNullObject(rs["id_gruppo"],id_gruppo));
			  	// These (string) casts throw InvalidCastException if the value they receive is not
			  	// a string or null.
			  	id_subgruppo= (string) SKUtils.notNullObject(rs["id_subgruppo"],id_subgruppo);
			  	rag_soc= (string) SKUtils.notNullObject(rs["rag_soc"],rag_soc);
			  	indirizzo= (string) SKUtils.notNullObject(rs["indirizzo"],indirizzo);
			  	citta= (string) SKUtils.notNullObject(rs["citta"],citta);
			  	provincia= (string) SKUtils.notNullObject(rs["provincia"],provincia);
			  	nazione= (string) SKUtils.notNullObject(rs["nazione"],nazione);
			  	piva= (string) SKUtils.notNullObject(rs["piva"],piva);
			  	telefono= (string) SKUtils.notNullObject(rs["telefono"],telefono);
			  	fax= (string) SKUtils.notNullObject(rs["fax"],fax);
			  	email= (string) SKUtils.notNullObject(rs["email"],email);
			  	cell= (string) SKUtils.notNullObject(rs["cell"],cell);
			  	// The coordinates are doubles read through getDBDouble.
			  	latitude= SKUtils.getDBDouble(rs,"latitude",latitude);
			  	longitude= SKUtils.getDBDouble(rs,"longitude",longitude);
			  	img1= (string) SKUtils.notNullObject(rs["img1"],img1);
			  	img2= (string) SKUtils.notNullObject(rs["img2"],img2);
			  	img3= (string) SKUtils.notNullObject(rs["img3"],img3);
			  	// The column name "sarch_key" must match the table as written.
			  	sarch_key= (string) SKUtils.notNullObject(rs["sarch_key"],sarch_key);
			  	info= (string) SKUtils.notNullObject(rs["info"],info);
			  	orari= (string) SKUtils.notNullObject(rs["orari"],orari);
			  	ateco= (string) SKUtils.notNullObject(rs["ateco"],ateco);
			  	web= (string) SKUtils.notNullObject(rs["web"],web);
			  	facebook= (string) SKUtils.notNullObject(rs["facebook"],facebook);
			  	twitter= (string) SKUtils.notNullObject(rs["twitter"],twitter);
			  	direct_link= (string) SKUtils.notNullObject(rs["direct_link"],direct_link);
			  	direct_link_type= (string) SKUtils.notNullObject(rs["direct_link_type"],direct_link_type);
			  	// priority is read as an integer with the same current-value argument as id.
			  	priority= SKUtils.getDBInteger(rs,"priority",priority);
 			} // if (rs != null) 
		} // setFields
	} // end class
}// end namespace
