/*
 * Describes one order line with product and variant ids, up to three name/value property pairs,
 * quantity, tax, price and timestamps. Only tax and price are decimal, while weight, price_tax,
 * total_discount and both dates are strings, so any arithmetic or date handling must parse them
 * first.
 */
using ixraLio.objekty.ShopEngines.Shoplo.Common;

namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
	public class Order_Items
	{
		public int id
		{
			get;
			set;
		}

		public string uuid
		{
			get;
			set;
		}

		public int product_id
		{
			get;
			set;
		}

		public string variant_id
		{
			get;
			set;
		}

		public string sku
		{
			get;
			set;
		}

		public string barcode
		{
			get;
			set;
		}

		public string name
		{
			get;
			set;
		}

		public string title
		{
			get;
			set;
		}

		/// <summary>
		/// The three numbered name/value pairs are fixed slots, and unset ones stay null.
		/// </summary>
		public string property_name_1
		{
			get;
			set;
		}

		public string property_value_1
		{
			get;
			set;
		}

		public string property_name_2
		{
			get;
			set;
		}

		public string property_value_2
		{
			get;
			set;
		}

		public string property_name_3
		{
			get;
			set;
		}

		public string property_value_3
		{
			get;
			set;
		}

		public string weight
		{
			get;
			set;
		}

		public int quantity
		{
			get;
			set;
		}

		public decimal tax
		{
			get;
			set;
		}

		public string tax_type
		{
			get;
			set;
		}

		public string price_tax
		{
			get;
			set;
		}

		public string total_discount
		{
			get;
			set;
		}

		public string require_shipping
		{
			get;
			set;
		}

		public string created_at
		{
			get;
			set;
		}

		public string updated_at
		{
			get;
			set;
		}

		/// <summary>
		/// The elements are untyped, so callers must check each object's runtime type.
		/// </summary>
		public object[] properties
		{
			get;
			set;
		}

		public decimal price
		{
			get;
			set;
		}
	}
}
