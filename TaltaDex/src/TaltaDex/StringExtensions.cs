/*
 * Extension that reports whether a string parses as an absolute URI through Uri.TryCreate; a null
 * string gives false.
 */
using System;
using TaltaDex;
namespace TaltaDex
{
	public static class StringExtensions
	{
		public static bool IsAbsoluteUrl(this string val) {
			Uri result;
			return Uri.TryCreate(val, UriKind.Absolute, out result );
		}
	}
}
