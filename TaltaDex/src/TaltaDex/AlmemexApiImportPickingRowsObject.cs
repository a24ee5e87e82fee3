/*
 * Payload for the import command: it fixes method to importPickingRows and carries the picking
 * order rows given to the constructor.
 */
using System;
using System.Collections.Generic;

namespace TaltaDex
{
	public class AlmemexApiImportPickingRowsObject : AlmemexApiCmdObject
	{
		public const String Method = "importPickingRows";
		public List<Picking_order_row> pickingapp_order_rows { get; set; }

		public AlmemexApiImportPickingRowsObject(List<Picking_order_row> rows) : base(Method)
		{
			pickingapp_order_rows = rows;
		}
	}
}
