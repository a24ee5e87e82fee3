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
		/// Yields an empty string unless a subclass overrides it.
		/// </summary>
		public virtual String GetRequestJsonString()
		{
			return "";
		}

		public abstract SKApiResponseInterface GetResponseInterface();
	}
}
