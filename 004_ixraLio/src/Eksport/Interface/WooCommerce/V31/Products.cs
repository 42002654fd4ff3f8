/*
 * Shapes a product feed: ProductObject wraps an array of Product, and this file also declares the
 * Attribute and Variation records. Nearly every value is nullable, so a missing field stays null
 * instead of becoming 0 or false.
 */
namespace ixraLio.Eksport.Interface.WooCommerce.V31
{
    public class ProductObject
    {
        public Product[] products { get; set; }
    }

    public class Attribute
    {
        public string name { get; set; }
        public string slug { get; set; }
        public int? position { get; set; }
        public bool? visible { get; set; }
        public bool? variation { get; set; }
        /// <summary>
        /// options holds the attribute's values as plain strings.
        /// </summary>
        public string[] options { get; set; }
    }

    public class Variation
    {
        /// <summary>
        /// id is the one non-nullable member here, so a variation without one reads 0.
        /// </summary>
        public int id { get; set; }
        public System.DateTime? created_at { get; set; }
        public System.DateTime? updated_at { get; set; }
        public bool? downloadable { get; set; }
        /// <summary>
        /// virtual is a C# keyword, so it cannot be the plain member name here.
        /// </summary>
        public bool? _virtual { get; set; }
        public string permalink { get; set; }
        public string sku { get; set; }
        public decimal? price { get; set; }
        public decimal? regular_price { get; set; }
        public decimal? sale_price { get; set; }
        public bool? taxable { get; set; }
        public string tax_status { get; set; }
        public string tax_class { get; set; }
        public bool? managing_stock { get; set; }
        public decimal? stock_quantity { get; set; }
        public bool? in_stock { get; set; }
        public bool? backorders_allowed { get; set; }
        public bool? backordered { get; set; }
        public bool? purchaseable { get; set; }
        public bool? visible { get; set; }
        public bool? on_sale { get; set; }
        public string weight { get; set; }
        public Dimensions1 dimensions { get; set; }
        public string shipping_class { get; set; }
        public int? shipping_class_id { get; set; }
        /// <summary>
        /// image and images both exist, and they use different element types.
        /// </summary>
        public Image1[] image { get; set; }
        public Attribute1[] attributes { get; set; }
        /// <summary>
        /// downloads is untyped, so its entries arrive as plain objects.
        /// </summary>
        public object[] downloads { get; set; }
        public int? download_limit { get; set; }
        public int? download_expiry { get; set; }
        public Image2[] images { get; set; }
    }
}
