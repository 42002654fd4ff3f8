/*
 * Maps a batch product response whose update and create arrays share one element type. Alongside
 * it are types for error details, links, default attributes, and variation records with images,
 * attributes and metadata.
 */
namespace ixraLio.Eksport.Shops.Response.WooCommerce.Batch
{
    public class Products
    {
        public Update[] update { get; set; }
        public Update[] create { get; set; }
    }
	public class Error
	{
		public string code { get; set; }
		public string message { get; set; }
		public Data data { get; set; }
	}
	public class Data
	{
		public int status { get; set; }
	}

	public class _Links
	{
		public Self[] self { get; set; }
		public Collection[] collection { get; set; }
	}

	public class Self
	{
		public string href { get; set; }
	}

	public class Collection
	{
		public string href { get; set; }
	}

	public class Default_Attributes
	{
		public int id { get; set; }
		public string name { get; set; }
		public string option { get; set; }
	}

	public class Baselinker_Variations
	{
		public int id { get; set; }
		public string sku { get; set; }
		public bool in_stock { get; set; }
		public string stock_quantity { get; set; }
		/// <summary>
		/// The price fields differ in type: price and regular_price are float, while sale_price is
		/// int. stock_quantity and weight are strings.
		/// </summary>
		public float price { get; set; }
		public float regular_price { get; set; }
		public int sale_price { get; set; }
		public string description { get; set; }
		public bool visible { get; set; }
		public bool manage_stock { get; set; }
		public bool purchasable { get; set; }
		public bool on_sale { get; set; }
		public Image1 image { get; set; }
		public Attribute1[] attributes { get; set; }
		public string weight { get; set; }
		public Meta_Data1[] meta_data { get; set; }
	}
	public class Image1
	{
		public int id { get; set; }
		public string src { get; set; }
	}

	public class Attribute1
	{
		/// <summary>
		/// Here id is a string, while Default_Attributes.id is an int.
		/// </summary>
		public string id { get; set; }
		public string name { get; set; }
		public string option { get; set; }
	}

	public class Meta_Data1
	{
		public string key { get; set; }
		public string value { get; set; }
	}


}
