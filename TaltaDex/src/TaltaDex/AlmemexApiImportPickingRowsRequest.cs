/*
 * Builds the import request: CreateWith wraps the rows in an AlmemexApiImportPickingRowsObject and
 * hands it with the token to the protected constructor, which passes the base a dotted name made
 * of classPath and CmdRequestName. Replies are parsed as AlmemexApiImportPickingRowsResponse.
 */
using System;
using System.Collections.Generic;

namespace TaltaDex
{
	public class AlmemexApiImportPickingRowsRequest : AlmemexApiCmdRequest
	{
		public const String CmdRequestName = "Pickingapp_order_row_request";
		/// <summary>
		/// Example: classPath "a.b" gives the name "a.b.Pickingapp_order_row_request".
		/// </summary>
		protected AlmemexApiImportPickingRowsRequest(String classPath, String token, Object contentObject) : base(token, String.Format("{0}.{1}", classPath, CmdRequestName), contentObject)
		{

		}

		public override SKApiResponseInterface GetResponseInterface()
		{
			return new AlmemexApiImportPickingRowsResponse();
		}

		public static AlmemexApiImportPickingRowsRequest CreateWith(String classPath, String token, List<Picking_order_row> rows)
		{
			return new AlmemexApiImportPickingRowsRequest(classPath, token, new AlmemexApiImportPickingRowsObject(rows));
		}
	}
}
