/*
 * Bean for a picking order row, mapped to the order_row table and also sent as JSON by the import
 * request. setFields copies each column from a data reader, passing the current value of the
 * property as the fallback. CalculateTotal derives the net and freight prices from unit prices by
 * volume or by weight. GetDecodedPriceEvalUm turns the same V or P code into a label.
 */
using System;

namespace TaltaDex
{
	public class Picking_order_row : SKBeanBase, SKBeanInterface
	{
		/// <summary>
		/// Static, so every row reports the same deviceid; until it is assigned, deviceid reads
		/// null.
		/// </summary>
		public static String DEVICE_ID;
		public int id { get; set; }
		public String order_head_id { get; set; }
		public int row_position { get; set; }
		public String um { get; set; }
		/// <summary>
		/// Defaults to 1, so a new row starts with a quantity of one.
		/// </summary>
		public double quantity { get; set; } = 1;
		public String id_internal { get; set; }
		public String id_supplier { get; set; }
		public double weight { get; set; }
		public double dim_width { get; set; }
		public double dim_height { get; set; }
		public double dim_dept { get; set; }
		public double volume { get; set; }
		public double com_value_unit { get; set; }
		public double com_value_tot { get; set; }
		public String price_eval_um { get; set; }
		public double price { get; set; }
		public double price_net { get; set; }
		public double price_net_unit { get; set; }
		public double price_freight { get; set; }
		public double price_freight_unit { get; set; }
		public double discount { get; set; }
		public double vat { get; set; }
		public String description { get; set; }
		public double tot_gross { get; set; }
		public double tot_net { get; set; }
		public DateTime? delivery_date { get; set; }
		public String deviceid { get { return DEVICE_ID; } }
		public DateTime? last_modified { get; set; }
		public Boolean completed { get; set; }
		public String status { get; set; }
		public String note { get; set; }

		public Picking_order_row()
		{
			// tableName is inherited from SKBeanBase and set here to order_row.
			tableName = "order_row";
		}

		public override void setFields(System.Data.Common.DbDataReader rs)
		{
			// A null reader leaves every property unchanged.
			if (rs != null)
			{
				id = SKUtils.getDBInteger(rs, "id", id);
				order_head_id = (String)SKUtils.notNullObject(rs["order_head_id"], order_head_id);
				row_position = SKUtils.getDBInteger(rs, "row_position", row_position);
				um = (String)SKUtils.notNullObject(rs["um"], um);
				quantity = SKUtils.getDBDouble(rs, "quantity", quantity);
				id_internal = (String)SKUtils.notNullObject(rs["id_internal"], id_internal);
				id_supplier = (String)SKUtils.notNullObject(rs["id_supplier"], id_supplier);
				weight = SKUtils.getDBDouble(rs, "weight", weight);
				dim_width = SKUtils.getDBDouble(rs, "dim_width", dim_width);
				dim_height = SKUtils.getDBDouble(rs, "dim_height", dim_height);
				dim_dept = SKUtils.getDBDouble(rs, "dim_dept", dim_dept);
				volume = SKUtils.getDBDouble(rs, "volume", volume);
				com_value_unit = SKUtils.getDBDouble(rs, "com_value_unit", com_value_unit);
				com_value_tot = SKUtils.getDBDouble(rs, "com_value_tot", com_value_tot);
				price_eval_um = (String)SKUtils.notNullObject(rs["price_eval_um"], price_eval_um);
				price = SKUtils.getDBDouble(rs, "price", price);
				price_net = SKUtils.getDBDouble(rs, "price_net", price_net);
				price_net_unit = SKUtils.getDBDouble(rs, "price_net_unit", price_net_unit);
				price_freight = SKUtils.getDBDouble(rs, "price_freight", price_freight);
				price_freight_unit = SKUtils.getDBDouble(rs, "price_freight_unit", price_freight_unit);
				discount = SKUtils.getDBDouble(rs, "discount", discount);
				vat = SKUtils.getDBDouble(rs, "vat", vat);
				description = (String)SKUtils.notNullObject(rs["description"], description);
				tot_gross = SKUtils.getDBDouble(rs, "tot_gross", tot_gross);
				tot_net = SKUtils.getDBDouble(rs, "tot_net", tot_net);
				delivery_date = (DateTime?)SKUtils.notNullObject(rs["delivery_date"], delivery_date);
				last_modified = (DateTime?)SKUtils.notNullObject(rs["last_modified"], last_modified);
				completed = SKUtils.getDBBoolean(rs, "completed", completed);
				status = (String)SKUtils.notNullObject(rs["status"], status);
				note = (String)SKUtils.notNullObject(rs["note"], note);
			}
		}

		public void CalculateTotal()
		{
			// The code is upper-cased, so "v" and "V" match the same case. A null price_eval_um
			// throws NullReferenceException. Any other code leaves price_net and price_freight as
			// they are, but tot_net is still recomputed from them. Example: V with price_net_unit
			// 10, price_freight_unit 2 and volume 3 gives price_net 30, price_freight 6 and
			// tot_net 36.
			switch (price_eval_um.ToUpper())
			{
				case "V":
					price_net = price_net_unit * volume;
					price_freight = price_freight_unit * volume;
					break;
				case "P":
					price_net = price_net_unit * weight;
					price_freight = price_freight_unit * weight;
					break;
			}
			tot_net = price_net + price_freight;
		}

		public String GetDecodedPriceEvalUm()
		{
			// Reads the same code as CalculateTotal, with the same upper-casing and the same
			// failure on null; any other code gives an empty string.
			switch (price_eval_um.ToUpper())
			{
				case "V":
					return "MC";
				case "P":
					return "TN";
				default:
					return "";
			}
		}
 	}
}
