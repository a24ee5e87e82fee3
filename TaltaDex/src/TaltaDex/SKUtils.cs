/*
 * Static helpers shared by the DAOs and UI code. They cover hex color parsing, mixing and
 * distance, all built on HexToRgba255, and formatting of strings, booleans, numbers and dates into
 * SQL literals for queries built as text. They also read from a DbDataReader in a tolerant way,
 * logging errors and falling back to a default, and provide hashing, weak-reference, HTML-wrapping
 * and parsing helpers. The class has no fields, so no call keeps state for another.
 */
using System;
using System.Data.Common;
using System.Globalization;
using System.Json;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace TaltaDex
{
	public class SKUtils
	{
		public SKUtils ()
		{
		}
        
        /**
		* I convert from degrees to radians
		*/
        public static Double DegreesToRadians(Double angle)
        {
            // 180 degrees gives π. There is no normalisation, so 540 gives 3π.
            return angle / 180.0 * Math.PI;
        }
        
       
        /**
		* I convert from radians to degrees
		*/
        public static Double RadiansToDegrees(Double angle)
        {
            return angle * (180.0d / Math.PI);
        }
        
        
        /// <summary>
        /// A null body gives an empty string rather than a page. Otherwise the body is wrapped in a
        /// page that fixes the viewport scale and shrinks images to the screen width, and the whole
        /// page is logged at info level.
        /// </summary>
        public static string mobileHtmlStringForBody(string body)
        {
            if (body == null) return "";
            string res = "<!DOCTYPE HTML>\n<html>" +
                "<head>" +
                    "<meta name=\"msapplication-tap-highlight\" content=\"no\" />" +
                    "<meta name=\"viewport\" content=\"user-scalable=no, initial-scale=1, maximum-scale=1, minimum-scale=1, width=device-width, target-densitydpi=device-dpi\" />" +
                    "<style>img{max-width:100% !important; height:auto !important;}</style>" +
                "</head>" +
                "<body>" + body + "</body>";
            SKLog.info(res);
            return res;
        }

        /// <summary>
        /// Same page as mobileHtmlStringForBody, with a transparent body background.
        /// </summary>
        public static string mobileHtmlStringForBodyTransparent(string body)
        {
            if (body == null) return "";
            string res = "<!DOCTYPE HTML>\n<html>" +
                "<head>" +
                "<meta name=\"msapplication-tap-highlight\" content=\"no\" />" +
                "<meta name=\"viewport\" content=\"user-scalable=no, initial-scale=1, maximum-scale=1, minimum-scale=1, width=device-width, target-densitydpi=device-dpi\" />" +
                "<style>img{max-width:100% !important; height:auto !important;}</style>" +
                "</head>" +
                "<body style=\"background-color: transparent;\">" + body + "</body>";
            SKLog.info(res);
            return res;
        }

        public static void HexToRgba255(string hexColor, out int red, out int green, out int blue, out int alpha)
		{
			// Output starts as opaque black, and that is what an empty, null or unsupported-length
			// input returns.
			red = green = blue = 0;
			alpha = 255;

			if(string.IsNullOrEmpty(hexColor))
				return;

			// Every '#' is removed, not only a leading one.
			if(hexColor.IndexOf('#')!= -1)
				hexColor = hexColor.Replace("#", "");

			// Six digits give RRGGBB with alpha 255, and eight digits add AA at the end.
			// Characters that are not hex digits make int.Parse throw FormatException.
			if(hexColor.Length == 6 || hexColor.Length == 8)
            {
				// #RRGGBB
				red   = int.Parse(hexColor.Substring(0,2), System.Globalization.NumberStyles.AllowHexSpecifier);
				green = int.Parse(hexColor.Substring(2,2), System.Globalization.NumberStyles.AllowHexSpecifier);
				blue  = int.Parse(hexColor.Substring(4,2), System.Globalization.NumberStyles.AllowHexSpecifier);
				if(hexColor.Length == 8)
					alpha = int.Parse(hexColor.Substring(6,2), System.Globalization.NumberStyles.AllowHexSpecifier);
			}
			else if(hexColor.Length == 3)
            {
				// #RGB
				red   = int.Parse(hexColor[0].ToString() + hexColor[0].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier);
				// Each shorthand digit is doubled, so "#F80" gives 255, 136, 0.
				green = int.Parse(hexColor[1].ToString() + hexColor[1].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier);
				blue  = int.Parse(hexColor[2].ToString() + hexColor[2].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier);
			}
		}
        
        public static void HexToRgba(string hexColor, out float red, out float green, out float blue, out float alpha)
        {
			int r,g,b,a;
			SKUtils.HexToRgba255 (hexColor, out r, out g, out b, out a);
            
			// Each component is divided by 255, so "#808080" gives about 0.502 per channel and
			// alpha 1.
			red = r / 255.0f;
			green = g / 255.0f;
			blue = b / 255.0f;
			alpha = a / 255.0f;
		}
		
		public static string HexFromRgb(int red, int green, int blue)
		{
			// Uppercase, with no '#' and no alpha: (255, 136, 0) gives "FF8800".
			return red.ToString("X2") + green.ToString("X2") + blue.ToString("X2");
		}
		
		public static string ChangeHexLuminosity(string hexColor, float lum)
		{
			int r,g,b,a;
			SKUtils.HexToRgba255 (hexColor, out r, out g, out b, out a);

			// Each channel is scaled by 1 + lum, clamped to 0–255 and rounded. "#804020" with 0.5
			// gives "C06030", and a lum of -1 gives black. Alpha is dropped from the result.
			r = (int)Math.Round(Math.Min(Math.Max(0.0f, r + (r*lum)), 255.0f));
			g = (int)Math.Round(Math.Min(Math.Max(0.0f, g + (g*lum)), 255.0f));
			b = (int)Math.Round(Math.Min(Math.Max(0.0f, b + (b*lum)), 255.0f));

			return SKUtils.HexFromRgb(r, g, b);
		}
        
        
        /* distance in color space http://www.compuphase.com/cmetric.htm */
        public static double distanceBetweenRgb(int r1, int g1, int b1, int r2, int g2, int b2)
        {
	        // Uses the same weighting as SKColor.DistanceFromColor, applied to separate
	        // components.
	        long rmean = (r1 + r2) / 2;
	        long r = r1 - r2;
	        long g = (long)g1 - g2;
	        long b = b1 - b2;
	        return Math.Sqrt((((512+rmean)*r*r)>>8) + 4*g*g + (((767-rmean)*b*b)>>8));
        }
        
        public static double distanceBetweenHex(string hex1,string hex2)
        {
			int r1,g1,b1,r2,g2,b2, alpha;
			SKUtils.HexToRgba255 (hex1, out r1, out g1, out b1, out alpha);
			// Both alphas are read into one variable and then ignored.
			SKUtils.HexToRgba255 (hex2, out r2, out g2, out b2, out alpha);
	        return distanceBetweenRgb(r1,g1,b1,r2,g2,b2);
        }
        
        public static string mixHexColours(string hex1, string hex2, float percernt)
        {
			int r1,g1,b1,r2,g2,b2, alpha;
			SKUtils.HexToRgba255 (hex1, out r1, out g1, out b1, out alpha);
			SKUtils.HexToRgba255 (hex2, out r2, out g2, out b2, out alpha);
	        return mixRgbColours(r1,g1,b1,r2,g2,b2, percernt);
        }

        public static string mixRgbColours(int r1, int g1, int b1, int r2, int g2, int b2, float percent)
        {
	        // Algebraically, p equals percent: 0 returns the first color and 1 returns the second.
	        float p = ((percent * 2 - 1)+1)/2;
	        float leftP = 1.0f - p;

	        // With red (255,0,0), blue (0,0,255) and 0.25, red is 191.25, rounded to 191, and blue
	        // is 63.75, rounded to 64, giving "BF0040".
	        int rr = (int) Math.Round((r1*leftP)+(r2*p));
	        int rg = (int) Math.Round((g1*leftP)+(g2*p));
	        int rb = (int) Math.Round((b1*leftP)+(b2*p));

	        return HexFromRgb(rr, rg, rb);
        }
        
        public static object getWeakObject(System.WeakReference reference)
        {
			// A null reference and a collected target both give null.
			if(reference == null || reference.Target == null || !reference.IsAlive)
				return null;
			else return reference.Target;
        }

        public static void setWeakObject(ref System.WeakReference reference, object obj)
        {
			// An existing WeakReference is retargeted in place, so other holders of the same
			// instance see the new object. Only a null reference is replaced with a new one.
			if(reference == null)
				reference = new System.WeakReference(obj);
			else reference.Target = obj;
		}
        
        /**
         * Get the md5 string 32 length of input paramiter
         */
        public static string md5(string input, bool lowerCase = false)
        {
			// Null input gives null output. Otherwise the UTF-8 bytes are hashed and the 16-byte
			// digest is printed as 32 hex digits, uppercase unless lowerCase is set.
			if(input == null)
				return null;
			
            var hash = MD5.Create();
            var inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
            var hashBytes = hash.ComputeHash(inputBytes);

            // convert byte array to hex string
            var sb = new StringBuilder();
            for (var i = 0; i < hashBytes.Length; i++)
            {
                sb.Append(hashBytes[i].ToString(lowerCase? "x2" : "X2"));
            }
            return sb.ToString();
        }

        /**
         * Get the sha256 string 64 length of input paramiter
         */
        public static string sha256(string input, bool lowerCase = false)
        {
			// Works like md5 but with a 32-byte digest, so the result is 64 hex digits.
			if(input == null)
				return null;

			SHA256Managed sha256 = new SHA256Managed();
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
            byte[] hashBytes = sha256.ComputeHash(inputBytes);

            // convert byte array to hex string
            var sb = new StringBuilder();
            for (var i = 0; i < hashBytes.Length; i++)
            {
                sb.Append(hashBytes[i].ToString(lowerCase? "x2" : "X2"));
            }
            return sb.ToString();
        }
        
        public static String stringToSql(string value)
		{
			// Only doubles single quotes and adds no surrounding quotes: "O'Neil" gives "O''Neil",
			// and null gives "".
			string ret = "";
			if (value != null)
				ret = value.Replace("'", "''");
			return ret;
		}

        /// <summary>
        /// The DAOs' field placeholders in a filter, group-by or order-by become the bare field
        /// name: "[fd:title]" gives "title".
        /// </summary>
        public static string fieldPlaceholdersToSql(string sql)
		{
			// Only word characters are matched, so "[fd:a-b]" is left unchanged.
			return Regex.Replace(sql, @"\[fd:(\w+)\]", "$1");
		}

        public static string stringToSql(TimeSpan? value)
        {
			string ret = "";
			// The duration becomes quoted whole milliseconds, so 1.5 seconds gives '1500'. Null
			// gives an empty string, not the literal null.
			if (value.HasValue)
				ret = String.Format("'{0}'", (long)value.Value.TotalMilliseconds);
			return ret;
		}
        
        public static String stringToQuotedSql(string value, bool allowNull=false)
		{
			// Without allowNull, null becomes the empty literal '' rather than null.
			if (allowNull && value == null)
				return "null";
			return "'"+SKUtils.stringToSql(value)+"'";
		}
		
		public static String booleanToSql(bool value) {
			// true gives "1" and false gives "0".
			return Convert.ToInt32(value).ToString();
		}

		public static String booleanToSql(bool? value) {
			// A missing value gives the unquoted literal null.
			if (!value.HasValue)
				return "null";
			return Convert.ToInt32(value.Value).ToString();
		}
		
		public static String doubleToSql(Double dbl) {
			// Invariant culture keeps the decimal point as '.', so 3.5 gives "3.5" whatever the
			// device language.
			return ""+dbl.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string dateTimeToSQL(DateTime? datetime) {
			return dateToSQLWithFormat(datetime, "yyyy-MM-dd HH:mm:ss");
		}

		public static string dateToSQL(DateTime? datetime) {
			return dateToSQLWithFormat(datetime, "yyyy-MM-dd");
		}
		
		public static string hourToSQL(DateTime? datetime) {
			return dateToSQLWithFormat(datetime, "HH:mm");
		}

		public static string dateToSQLWithFormat(DateTime? datetime, string format)
		{
			if (!datetime.HasValue)
				return "null";

			// Formats with the invariant culture, so the calendar and separators do not follow the
			// device's language, and the value is wrapped in quotes. A missing date gives the
			// unquoted literal null.
			return "'" + datetime.Value.ToString(format, CultureInfo.InvariantCulture) + "'";
		}
        
        public static object notNullObject(object obj, object defaultValue)
        {
  			// DBNull is treated like null, so a database null also yields the default.
  			if(obj==null || obj is System.DBNull)
  				return defaultValue;
  			else return obj;	
		}
        
        public static Int32 getDBInteger(DbDataReader rs, string key, Int32 defaultValue)
  		{
  			// Any exception, such as an unknown column name or a null value, is logged as a
  			// warning and replaced by the default.
  			try {
				return rs.GetInt32(rs.GetOrdinal(key));
  			} catch(Exception ex) {
				SKLog.warning(ex);
				return defaultValue;
			}
		}
		
		public static DateTime? getDBDate(DbDataReader rs, string key, DateTime? defaultValue)
		{
			try {
				object o = rs[key];
  				if(o!=null)
  				{
  					// Only a DateTime value is returned. DBNull or any other type falls through to
  					// the default, and errors are logged at debug level only.
  					if(o is DateTime || o is DateTime?)
  						return (DateTime?) o;
   				} 
 			}
			catch(Exception ex){
				SKLog.debug(ex);
			}
			
		 	return defaultValue;
		}
		
		public static Int64 getDBLong(DbDataReader rs, string key, Int64 defaultValue)
  		{
  			try {
				return rs.GetInt64(rs.GetOrdinal(key));
  			} catch(Exception ex) {
				SKLog.warning(ex);
				return defaultValue;
			}
		}
		
		public static Double getDBDouble(DbDataReader rs, string key, Double defaultValue)
  		{
  			try {
				return rs.GetDouble(rs.GetOrdinal(key));
  			} catch(Exception ex) {
				SKLog.warning(ex);
				return defaultValue;
			}
		}
		
		public static Boolean getDBBoolean(DbDataReader rs, string key, Boolean defaultValue)
		{
  			try {
				return rs.GetBoolean(rs.GetOrdinal(key));
  			} catch(Exception ex) {
				SKLog.warning(ex);
				return defaultValue;
			}
		}

		public static Boolean? getDBBoolean(DbDataReader rs, string key, Boolean? defaultValue)
		{
			try {
  				object o = rs[key];
  				// A database null gives null, not the default. The default is returned only for a
  				// non-boolean value or an error.
  				if(o==null || o is DBNull)
  					return null;
  				if(o is Boolean)
  					return (Boolean) o;
  			} catch(Exception ex) {
				SKLog.warning(ex);
			}
  			return defaultValue;
		}
		
		/**
		 * get the string of date using the dd/MM/yyyy format
		 */
		public static String dateToString(DateTime? datetime)
		{
			// ToString with no provider uses the current culture, so '/' in the format becomes
			// that culture's date separator.
			return dateToStringWithFormat(datetime, "dd/MM/yyyy");
		}

		/**
		 * get the string of datetime using Format
		 */
		public static String dateToStringWithFormat(DateTime? datetime, string format)
		{
			// A missing date gives the text "null".
			if (!datetime.HasValue)
				return "null";

			return datetime.Value.ToString(format);
		}
		
		public static String hourToString(DateTime? datetime) {
			return hourToStringWithFormat(datetime, "HH:mm");
		}

		public static String hourToStringWithFormat(DateTime? datetime, string format)
		{
			if (!datetime.HasValue)
				return "null";

			return datetime.Value.ToString(format);
		}
        
        /**
         * returns a numeric string or null 
         * @number the number that will be converted to string
         * @nullValue the number that will be converted into a null value
         */  
        public static string nullBasedIntString(int number, int nullValue=0) {
	        // The sentinel value maps to null: with the default of 0, 0 gives null and 5 gives
	        // "5".
	        return (number==nullValue)? null : number.ToString();
        }

		/**
		 * This way i return a double value from string
		 */
		public static Double stringToDouble(string str)
		{
			Double d = 0.0;
			try {
				// Commas become dots before an invariant parse, so "1,5" gives 1.5. Any failure
				// returns 0.0; this includes null and "1.234,5", which turns into "1.234.5".
				d = Double.Parse(str.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
			} catch(Exception) {
			}
			return d;
		}
		
		/**
		 * This way i return a double value from string, if the value can't be parsed exception is thrown
		 */
		public static Double stringToDoubleUnsafe(string str)
		{
			// Same conversion without the fallback: bad text makes Double.Parse throw, and null
			// makes Replace throw.
			return Double.Parse(str.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
		}
        
        public static string getLastUrlPart(string str)
        {
	        // Text without '/' comes back unchanged, query string included.
	        if(str.Contains("/"))
  	        {
		        // The query is cut at the last '?', so "a/b/c?x=1" gives "c". A trailing slash
		        // makes the last segment empty, so "a/b/" gives "b".
		        if(str.Contains("?"))
			        str = str.Substring(0, str.LastIndexOf('?'));
	          	string []urlParts = str.Split('/');
	          	str = urlParts.LastOrDefault();
	          	if(str=="" && urlParts.Length>1)
		          	str = urlParts[urlParts.Length-2];
  	        }
  	        return str;
        }
        

		public static string MakeDbName(int UserId, string DbName)
        {
            // 7 and "main" give "7_main".
            return UserId + "_" + DbName;
        }
        
        /**
        * A null safe Equals function
        */
        public static Boolean NullEquals(object first, object second)
        {
            // Two nulls are equal and exactly one null is not; otherwise the first object's Equals
            // decides.
            if (first == null && second == null)
                return true;

            if (first == null && second != null || first != null && second == null)
                return false;

            return first.Equals(second);
        }
        
        /**
        * A null safe Equals function
        */
        public static Boolean NullOrEquals(object first, object second)
        {
        	/* considered true when null*/
            if (first == null || second == null)
                return true;

            // Reached only when both values are non-null, because a null on either side already
            // counted as a match.
            return first.Equals(second);
        }
        
        public static Boolean isMailAddressValid(string email)
		{
			if(email == null)
				return false;
				
			//Assign regular expression to a string for evaluation
			String strRegex = @"^\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$"; 
			
			//Create a Regex object and include the right expression for evaluation
			Regex re = new Regex(strRegex); 
		
			// show us the email 
			return re.IsMatch(email);  
		}
	}
}
