/*
 * Writes a level tag and a message as one line to standard error. The static methods log without
 * an owner, and the instance methods prefix the owner's type name.
 */
using System;

namespace TaltaDex
{
	/// <summary>
	/// Writes log lines to the standard error.
	/// </summary>
	public class SKLog
	{
		protected string owner;

		public SKLog (object owner)
		{
			// Only the short name of the runtime type is kept, and a null owner gives an empty
			// prefix.
			this.owner = owner == null ? "" : owner.GetType ().Name;
		}

		public static void log (SKLOGLEVEL logLevel, string message)
		{
			// Substring(11) drops the 11-character SKLOGLEVEL_ prefix, so SKLOGLEVEL_ERROR prints
			// as [ERROR].
			Console.Error.WriteLine ("[" + logLevel.ToString ().Substring (11) + "] " + message);
		}

		public static void log (Exception ex) { log (SKLOGLEVEL.SKLOGLEVEL_ERROR, ex == null ? "" : ex.ToString ()); }
		public static void debug (string message) { log (SKLOGLEVEL.SKLOGLEVEL_DEBUG, message); }
		public static void debug (Exception ex) { log (SKLOGLEVEL.SKLOGLEVEL_DEBUG, ex == null ? "" : ex.ToString ()); }
		public static void info (string message) { log (SKLOGLEVEL.SKLOGLEVEL_INFO, message); }
		public static void warning (Exception ex) { log (SKLOGLEVEL.SKLOGLEVEL_WARNING, ex == null ? "" : ex.ToString ()); }
		public static void error (string message) { log (SKLOGLEVEL.SKLOGLEVEL_ERROR, message); }
		public static void error (Exception ex) { log (ex); }

		public void idebug (string message) { debug (owner + ": " + message); }
		public void iinfo (string message) { info (owner + ": " + message); }
		public void ierror (string message) { error (owner + ": " + message); }
		/// <summary>
		/// The exception is written through its ToString at error level.
		/// </summary>
		public void ilog (Exception ex) { error (owner + ": " + ex); }
	}
}
