/*
 * Primary key for a picking order row; it holds only the integer id.
 */
namespace TaltaDex
{
	public class Picking_order_row_pkey : SKPKeyBase, SKPkeyInterface
	{
		public int id { get; set; }

		public Picking_order_row_pkey()
		{

		}
		public Picking_order_row_pkey(int id)
		{
			this.id = id;
		}
	}
}
