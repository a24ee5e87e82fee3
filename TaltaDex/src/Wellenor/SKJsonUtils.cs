/*
 * JSON helpers: a presence check that treats empty objects as absent, a strict string-to-boolean
 * parse, and a character-by-character pretty-printer.
 */
using System;
using System.Json;
using TaltaDex;
using System.Text;
using System.Linq;

namespace Wellenor {
	public class SKJsonUtils
	{
		private const string INDENT_STRING = "    ";

		public SKJsonUtils ()
		{
			
		}

		/// <summary>
		/// Any exception from the lookup gives false. A present value is true unless it is an
		/// object with no members, so an empty array still counts as present.
		/// </summary>
		public static bool JsonObjectHaveProperty(JsonValue JsonObj, string PropertyName ) {
			var res = false;
			try {
				var value = JsonObj[PropertyName];
				if(value != null) {
					if(value.JsonType == JsonType.Object) {
						res = ((JsonObject)value).Count > 0;
					}
					else {
						res = true;
					}
				}
			}
			catch(Exception) {}
			return res;
		}

		protected static bool parseBoolean(JsonValue JsonObj) {
			var sres = (string)JsonObj;
			// Only exact, case-sensitive matches count, so "True" or "yes" give false.
			return sres.Equals ("1") || sres.Equals ("true") || sres.Equals ("t");
		}

		public static string FormatJson(string str) {
			var indent = 0;
			var quoted = false;
			var sb = new StringBuilder();
			for (var i = 0; i < str.Length; i ++) {
				var ch = str[i];
				switch (ch) {
				// Outside strings, an opening bracket starts a new line one level deeper; inside a
				// string, brackets, commas and colons are copied unchanged. For example, "{}"
				// becomes "{", an indented blank line, then "}".
				case '{':
				case '[':
					sb.Append (ch);
					if (!quoted) {
						sb.AppendLine ();
						Enumerable.Range(0, ++indent).ForEach(item => sb.Append(INDENT_STRING));
					}
					break;
				case '}':
				case ']':
					if (!quoted) {
						sb.AppendLine ();
						Enumerable.Range(0, --indent).ForEach(item => sb.Append(INDENT_STRING));
					}
					sb.Append (ch);
					break;
				// Counts the backslashes just before the quote: one backslash means the quote is
				// escaped and keeps the state, while two mean the quote still opens or closes a
				// string.
				case '"':
					sb.Append (ch);
					var escaped = false;
					var index = i;
					while (index > 0 &&str[--index] == '\\')
						escaped = !escaped;
					if (!escaped) 
						quoted = !quoted;
					break;
				case ',':
					sb.Append (ch);
					if (!quoted) {
						sb.AppendLine ();
						Enumerable.Range(0, indent).ForEach(item => sb.Append(INDENT_STRING));
					}
					break;
				case ':':
					sb.Append (ch);
					if (!quoted)
						sb.Append (" ");
					break;
				default:
					sb.Append (ch);
					break;
				}
			}
			return sb.ToString();
		}
	}
}
