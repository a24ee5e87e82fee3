/*
 * Reply to the import call; a pickingapp_order_row value in the JSON fills one returned row.
 */
namespace TaltaDex
{
    public class AlmemexApiImportPickingRowsResponse : SKJsonApiResponse
    {
		public Picking_order_row pickingapp_order_row { get; set; }
	}
}
