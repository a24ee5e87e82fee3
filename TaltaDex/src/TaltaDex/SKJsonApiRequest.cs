using System;

namespace TaltaDex
{
	public abstract class SKJsonApiRequest : SKJsonApiRequestInterface
	{
		protected String endpoint { get; set; }

		public SKJsonApiRequest(String endpoint)
		{
			this.endpoint = endpoint;
		}

		public virtual String getEndpoint()
		{
			return endpoint;
		}

		/// <summary>
		/// The request's public properties as JSON, e.g. company, username and password for a login.
		/// </summary>
		public virtual String GetRequestJsonString()
		{
			return Newtonsoft.Json.JsonConvert.SerializeObject(this);
		}

		public abstract SKApiResponseInterface GetResponseInterface();
	}
}
