/*
 * Holds the item-level shapes of an order export. Custom options and extension attributes describe
 * a product line's configuration. Parent_Item1 holds the full set of price, tax, discount and
 * quantity fields of an order item. Apart from ProductConfiguration, property names equal the JSON
 * keys, so renaming a property changes or breaks the mapping.
 */
using System;

namespace ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON
{
	/// <summary>
	/// A chosen custom option: option_id is nullable so a line without an id still maps, and the
	/// value is kept as text.
	/// </summary>
	public class Custom_options
	{
		public Nullable<int> option_id { get; set; }
		public string option_value { get; set; }
	}

	/// <summary>
	/// Delivery time and manufacturer are plain strings, and product_configuration lists
	/// label/value/sku triples for a configured product.
	/// </summary>
	public class Extension_attributes
	{
		public string product_delivery_time { get; set; }
		public string product_manufacturer { get; set; }
		public ProductConfiguration[] product_configuration { get; set; }
	}

    /// <summary>
    /// The only class here with JsonProperty attributes, so its PascalCase properties still read
    /// and write the lowercase keys label, value and sku through Newtonsoft.Json.
    /// </summary>
    public class ProductConfiguration
    {
        [Newtonsoft.Json.JsonProperty("label")]
        public string Label { get; set; }

        [Newtonsoft.Json.JsonProperty("value")]
        public string Value { get; set; }

        [Newtonsoft.Json.JsonProperty("sku")]
        public string SKU { get; set; }
    }

	/// <summary>
	/// Not the Parent_Item1 of the JSON.New namespace: this one uses bool for flags, decimal for
	/// percents and is_qty_decimal, and DateTime for updated_at, while that one uses int and
	/// string.
	/// </summary>
	public class Parent_Item1
	{
		public decimal amount_refunded { get; set; }
		public decimal base_amount_refunded { get; set; }
		public decimal base_discount_amount { get; set; }
		public decimal base_discount_invoiced { get; set; }
		public decimal base_discount_tax_compensation_amount { get; set; }
		public decimal base_original_price { get; set; }
		public decimal base_price { get; set; }
		public decimal base_price_incl_tax { get; set; }
		public decimal base_row_invoiced { get; set; }
		public decimal base_row_total { get; set; }
		public decimal base_row_total_incl_tax { get; set; }
		public decimal base_tax_amount { get; set; }
		public decimal base_tax_invoiced { get; set; }
		public string created_at { get; set; }
		public decimal discount_amount { get; set; }
		public decimal discount_invoiced { get; set; }
		public decimal discount_percent { get; set; }
		/// <summary>
		/// free_shipping and is_virtual are bool here, so the JSON must carry true/false or values
		/// the serializer converts to bool.
		/// </summary>
		public bool free_shipping { get; set; }
		public decimal discount_tax_compensation_amount { get; set; }
		public decimal is_qty_decimal { get; set; }
		public bool is_virtual { get; set; }
		public int item_id { get; set; }
		public string name { get; set; }
		public int no_discount { get; set; }
		public int order_id { get; set; }
		public decimal original_price { get; set; }
		/// <summary>
		/// Only price and price_incl_tax are nullable. The other numeric fields fall back to 0 when
		/// their key is absent, so 0 cannot be told apart from missing.
		/// </summary>
		public Nullable<decimal> price { get; set; }
		public Nullable<decimal> price_incl_tax { get; set; }
		public int product_id { get; set; }
		public string product_type { get; set; }
		public decimal qty_canceled { get; set; }
		public decimal qty_invoiced { get; set; }
		public decimal qty_ordered { get; set; }
		public decimal qty_refunded { get; set; }
		public decimal qty_shipped { get; set; }
		public int quote_item_id { get; set; }
		public decimal row_invoiced { get; set; }
		public decimal row_total { get; set; }
		public decimal row_total_incl_tax { get; set; }
		public decimal row_weight { get; set; }
		public string sku { get; set; }
		public int store_id { get; set; }
		public decimal tax_amount { get; set; }
		public decimal tax_invoiced { get; set; }
		public decimal tax_percent { get; set; }
		/// <summary>
		/// updated_at is parsed into a DateTime while created_at stays raw text, so only updated_at
		/// depends on the date format being readable.
		/// </summary>
		public DateTime updated_at { get; set; }
		public decimal weight { get; set; }
	}

}
