/*
 * Builds a command request for the "execute" endpoint, carrying a token, a command name and a
 * payload that is sent as Base64 of its UTF-8 JSON.
 */
using System;

namespace TaltaDex
{
	public class AlmemexApiCmdRequest : SKJsonApiRequest
	{
		public const String Endpoint = "execute";

		public String token { get; set; }
		public String cmdRequestName { get; set; }
		public String cmdRequestContentBase64
		{
			// Recomputed on each read from the current payload, so changes made to it after
			// construction still show in the serialized request.
			get { return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Newtonsoft.Json.JsonConvert.SerializeObject(contentObject))); }
		}

		/// <summary>
		/// Held protected, so only subclasses reach the payload; the constructor stores the
		/// reference as given.
		/// </summary>
		protected object contentObject { get; set; }
		public AlmemexApiCmdRequest(String token, String cmdRequestName, Object contentObject) : base(AlmemexApiCmdRequest.Endpoint)
		{
			this.token = token;
			this.cmdRequestName = cmdRequestName;
			this.contentObject = contentObject;
		}

		public override SKApiResponseInterface GetResponseInterface()
		{
			return new AlmemexApiLoginResponse();
		}
	}
}
