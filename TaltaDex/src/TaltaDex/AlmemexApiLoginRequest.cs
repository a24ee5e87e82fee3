/*
 * Login request for the auth endpoint. Its public company, username and password properties form
 * the JSON body, while the protected endpoint property stays out of it, and the reply is read as
 * AlmemexApiLoginResponse.
 */
using System;

namespace TaltaDex
{
    public class AlmemexApiLoginRequest : SKJsonApiRequest
    {
		public const String Endpoint = "auth";

		public String company { get; set; }
		public String username { get; set; }
		public String password { get; set; }

		public AlmemexApiLoginRequest(String company, String username, String password):base(AlmemexApiLoginRequest.Endpoint)
		{
			this.company = company;
			this.username = username;
			this.password = password;
		}

		/// <summary>
		/// Answers arrive as AlmemexApiLoginResponse, which adds the token.
		/// </summary>
		public override SKApiResponseInterface GetResponseInterface()
		{
			return new AlmemexApiLoginResponse();
		}
	}
}
