/*
 * Holds one sk_colors row: a colour's pantone and hex text plus red, green and blue integers,
 * filled from a reader row by setFields.
 */
using System.Data.Common;

namespace TaltaDex
{
	public class Sk_colors : SKBeanBase, SKBeanInterface {
		public int id { get; set; }
		public string pantone { get; set; }
		public string hex { get; set; }
		public int red { get; set; }
		public int green { get; set; }
		public int blue { get; set; }
		public Sk_colors (){
			tableName = "sk_colors";
		}
		public override void setFields(DbDataReader rs){
		  if (rs != null) {
			  	id= SKUtils.getDBInteger(rs,"id",id);
			  	pantone= (string) SKUtils.notNullObject(rs["pantone"],pantone);
			  	// The hex text and the three integers are loaded independently; nothing here
			  	// checks that they describe the same colour.
			  	hex= (string) SKUtils.notNullObject(rs["hex"],hex);
			  	red= SKUtils.getDBInteger(rs,"red",red);
			  	green= SKUtils.getDBInteger(rs,"green",green);
			  	blue= SKUtils.getDBInteger(rs,"blue",blue);
 			} // if (rs != null) 
		} // setFields
	} // end class
}// end namespace
