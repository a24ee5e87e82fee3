/*
 * Declares the callback type that hands a REST adapter's API response to its caller.
 */
using System.Xml.Serialization;
using Android.Content;
using Android.Net;
using Android.Telephony;

namespace TaltaDex
{
	public delegate void RestCallback(SKRestAdapterInterface sender, SKApiResponseInterface response);

}
