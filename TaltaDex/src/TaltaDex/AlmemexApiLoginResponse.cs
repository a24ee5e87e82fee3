/*
 * Login reply that adds a token property to the base response fields.
 */
using System;

namespace TaltaDex
{
    public class AlmemexApiLoginResponse : SKJsonApiResponse
    {
		public String token { get; set; }
	}
}
