/*
 * Partner record whose properties keep no fields of their own. Each getter reads a key from the
 * SKDictionaryBean storage through a typed accessor, and each setter writes it back with
 * setObject. This lets the record be built from a dictionary of column values plus a prefix.
 * Cms_page.setFields uses that route with its own _values and "cp_" to attach a partner to a page.
 * Both constructors set the table name to "com_partner"; the second also passes the dictionary and
 * prefix to the base constructor.
 */
using System;
using System.Collections.Generic;

namespace TaltaDex
{
	public class Com_partner : SKDictionaryBean, SKBeanInterface {
		/// <summary>
		/// In every property the getter and setter must use the same key string. A property whose
		/// two keys differed would read a different entry from the one it writes.
		/// </summary>
		public int id { get { return getIntegerForKey("id"); } set { setObject("id", value); } }
		public string name { get { return getStringForKey("name"); } set { setObject("name", value); } }
		public string address { get { return getStringForKey("address"); } set { setObject("address", value); } }
		public string city { get { return getStringForKey("city"); } set { setObject("city", value); } }
		public string region { get { return getStringForKey("region"); } set { setObject("region", value); } }
		public string state { get { return getStringForKey("state"); } set { setObject("state", value); } }
		public string cap { get { return getStringForKey("cap"); } set { setObject("cap", value); } }
		public string country { get { return getStringForKey("country"); } set { setObject("country", value); } }
		public string vat_country { get { return getStringForKey("vat_country"); } set { setObject("vat_country", value); } }
		public string vat_code { get { return getStringForKey("vat_code"); } set { setObject("vat_code", value); } }
		public string fiscal_code { get { return getStringForKey("fiscal_code"); } set { setObject("fiscal_code", value); } }
		public string iban_county { get { return getStringForKey("iban_county"); } set { setObject("iban_county", value); } }
		public string iban_iban { get { return getStringForKey("iban_iban"); } set { setObject("iban_iban", value); } }
		public string iban_bban { get { return getStringForKey("iban_bban"); } set { setObject("iban_bban", value); } }
		public string iban_abi { get { return getStringForKey("iban_abi"); } set { setObject("iban_abi", value); } }
		public string iban_cab { get { return getStringForKey("iban_cab"); } set { setObject("iban_cab", value); } }
		/// <summary>
		/// Numeric properties read through getIntegerForKey, so what they return for a missing key
		/// depends on that accessor, not on a field default here.
		/// </summary>
		public int vat_rate { get { return getIntegerForKey("vat_rate"); } set { setObject("vat_rate", value); } }
		public int vat_register { get { return getIntegerForKey("vat_register"); } set { setObject("vat_register", value); } }
		/// <summary>
		/// credit_line is the only double and reads through getDoubleForKey.
		/// </summary>
		public double credit_line { get { return getDoubleForKey("credit_line"); } set { setObject("credit_line", value); } }
		public int payment_code { get { return getIntegerForKey("payment_code"); } set { setObject("payment_code", value); } }
		public string web { get { return getStringForKey("web"); } set { setObject("web", value); } }
		public string email { get { return getStringForKey("email"); } set { setObject("email", value); } }
		public string mobile { get { return getStringForKey("mobile"); } set { setObject("mobile", value); } }
		public string fax { get { return getStringForKey("fax"); } set { setObject("fax", value); } }
		public string phone { get { return getStringForKey("phone"); } set { setObject("phone", value); } }
		/// <summary>
		/// Flags read through getBooleanForKey; the setter boxes the bool into the dictionary like
		/// every other value.
		/// </summary>
		public bool customer { get { return getBooleanForKey("customer"); } set { setObject("customer", value); } }
		public bool supplyer { get { return getBooleanForKey("supplyer"); } set { setObject("supplyer", value); } }
		public bool employee { get { return getBooleanForKey("employee"); } set { setObject("employee", value); } }
		public string iban_num { get { return getStringForKey("iban_num"); } set { setObject("iban_num", value); } }
		public string facebook { get { return getStringForKey("facebook"); } set { setObject("facebook", value); } }
		public string twitter { get { return getStringForKey("twitter"); } set { setObject("twitter", value); } }
		public bool social_security { get { return getBooleanForKey("social_security"); } set { setObject("social_security", value); } }
		public bool pensioner { get { return getBooleanForKey("pensioner"); } set { setObject("pensioner", value); } }
		/// <summary>
		/// Dates are DateTime? and go through getDateTimeForKey, so a property can return null
		/// where the numeric ones return a number.
		/// </summary>
		public DateTime? birthday { get { return getDateTimeForKey("birthday"); } set { setObject("birthday", value); } }
		public string birthplace { get { return getStringForKey("birthplace"); } set { setObject("birthplace", value); } }
		public string nationality { get { return getStringForKey("nationality"); } set { setObject("nationality", value); } }
		public string identity_card_number { get { return getStringForKey("identity_card_number"); } set { setObject("identity_card_number", value); } }
		public string id_released_by { get { return getStringForKey("id_released_by"); } set { setObject("id_released_by", value); } }
		public DateTime? id_validity { get { return getDateTimeForKey("id_validity"); } set { setObject("id_validity", value); } }
		public string gender { get { return getStringForKey("gender"); } set { setObject("gender", value); } }
		public string id_card { get { return getStringForKey("id_card"); } set { setObject("id_card", value); } }
		public string avatar { get { return getStringForKey("avatar"); } set { setObject("avatar", value); } }
		public string delivery_code { get { return getStringForKey("delivery_code"); } set { setObject("delivery_code", value); } }
		public string email_for_invoice { get { return getStringForKey("email_for_invoice"); } set { setObject("email_for_invoice", value); } }
		public string name_extension { get { return getStringForKey("name_extension"); } set { setObject("name_extension", value); } }
		public string country_adm { get { return getStringForKey("country_adm"); } set { setObject("country_adm", value); } }
		/// <summary>
		/// Builds an empty partner whose values come only from later setter calls.
		/// </summary>
		public Com_partner (){
			tableName = "com_partner";
		}
		/// <summary>
		/// Used by Cms_page.setFields, which passes its _values and the "cp_" prefix so the partner
		/// is read from the same joined row.
		/// </summary>
		public Com_partner (Dictionary<string, object> dbValues, string prefix) : base(dbValues, prefix){
			tableName = "com_partner";
		}
	} // end class
}// end namespace
