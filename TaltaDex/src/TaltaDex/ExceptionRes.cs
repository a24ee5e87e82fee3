/*
 * Error record carried in API responses, holding a type (error, warning, info or popup), a
 * message, a field, an id and an origin. One constructor stores the parts as given, one builds a
 * message prefixed with a code, and one wraps a .NET exception. getThrowable turns any record back
 * into an Exception whose message lists all these fields.
 */
using System;
using System.Xml.Serialization;

namespace TaltaDex
{
	public class ExceptionRes
	{
		public const String TypeError = "ERROR";
		public const String TypeWarn = "WARNING";
		public const String TypeInfo = "INFO";
		public const String TypePopup = "POPUP";

		public String type { get; set; } = "";
		public String message { get; set; } = "";
		public String field { get; set; } = "";
		public String id { get; set; } = "";
		public String from { get; set; } = "";

		public Exception InnerException { get; set; }

		public ExceptionRes() { }

		public ExceptionRes(String Type, String Id, String Message, String From = "")
		{
			type = Type;
			id = Id;
			message = Message;
			from = From;
		}

		public ExceptionRes(String Type, String Code, String Text)
		{
			type = Type;
			id = Code;
			// Example: code "E1" with text "bad" gives the message "(E1) bad", and id is set to
			// "E1".
			message = String.Format("({0}) {1}", Code, Text);
		}

		public ExceptionRes(Exception Throwable, String Type = TypeError)
		{
			type = Type;
			message = Throwable.Message;
			// Keeps the original exception so it can be returned as is instead of being rebuilt
			// through getThrowable.
			InnerException = Throwable;
		}

		public Exception getThrowable()
		{
			return new Exception(String.Format("{0} - Field: {1}({2}) From:{3} Description:{4}", type, field, id, from, message));
		}
	}
}
