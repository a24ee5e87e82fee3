/*
 * Base payload object that carries a command name in its method property.
 */
using System;

namespace TaltaDex
{
	public class AlmemexApiCmdObject
	{
		public String method { get; protected set; } = "";

		public AlmemexApiCmdObject(String method)
		{
			this.method = method;
		}
	}
}
