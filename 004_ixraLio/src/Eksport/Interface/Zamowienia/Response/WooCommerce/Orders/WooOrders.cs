/*
 * Classes that receive parts of a WooCommerce order: coupon lines, pickup-point fields, link hrefs
 * and line items with their taxes, images and metadata. Line_Items is the richest shape, linking
 * Tax, Meta_Data1 and Image, while Meta_Data2, Meta_Data3 and Tax1 repeat those field sets under
 * other names. Apart from ean, no property carries a key mapping, so each binds by its own name.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Response.WooCommerce.Orders
{
    public class CouponLines
    {
        public int id { get; set; }
        public string code { get; set; }
        public bool? free_shipping { get; set; }
        public decimal? discount { get; set; }
        public decimal? discount_tax { get; set; }
        public string discount_type { get; set; }
        public decimal? nominal_amount { get; set; }
    }

    /// <summary>
    /// Only string fields: pickup-point id, name, city and postcode, plus the creating source and
    /// two service codes.
    /// </summary>
    public class FSShipping_Lines
    {
        public string created_via { get; set; }
        public string delivery_point_id { get; set; }
        public string delivery_point_name { get; set; }
        public string delivery_point_city { get; set; }
        public string delivery_point_postcode { get; set; }
        public string _paczkomaty_usluga { get; set; }
        public string _courier_service { get; set; }
    }


    /// <summary>
    /// Same shape as the Self and Collection classes of the Customers and Taxes namespaces; the
    /// separate namespaces keep the names apart.
    /// </summary>
    public class Self
    {
        public string href { get; set; }
    }

    public class Collection
    {
        public string href { get; set; }
    }

    public class Customer
    {
        public string href { get; set; }
    }
    public class Line_Items
    {
        public int id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// product_id and variation_id are non-nullable, so a missing key leaves 0, while quantity
        /// and the money totals stay null instead.
        /// </summary>
        public int product_id { get; set; }
        public int variation_id { get; set; }
        public decimal? quantity { get; set; }
        public string tax_class { get; set; }
        public decimal? subtotal { get; set; }
        public decimal? subtotal_tax { get; set; }
        public decimal? total { get; set; }
        public decimal? total_tax { get; set; }
        public Tax[] taxes { get; set; }
        public Meta_Data1[] meta_data { get; set; }
        public string sku { get; set; }
        /// <summary>
        /// Maps the global_unique_id key onto ean and leaves it out of output when null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("global_unique_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ean { get; set; }
        public decimal? price { get; set; }
        public Image image { get; set; }
        public string parent_name { get; set; }
    }

    public class Image
    {
        /// <summary>
        /// Typed object, so the id is accepted whatever JSON type it arrives as.
        /// </summary>
        public object id { get; set; }
        public string src { get; set; }
    }

    public class Tax
    {
        public int id { get; set; }
        public decimal? total { get; set; }
        public decimal? subtotal { get; set; }
    }

    /// <summary>
    /// Meta entry of a line item; value and display_value are object, so any JSON shape is kept.
    /// </summary>
    public class Meta_Data1
    {
        public int id { get; set; }
        public string key { get; set; }
        public object value { get; set; }
        public string display_key { get; set; }
        public object display_value { get; set; }
    }

    public class Meta_Data2
    {
        public int id { get; set; }
        public string key { get; set; }
        public object value { get; set; }
        public string display_key { get; set; }
        public object display_value { get; set; }
    }
    public class Tax1
    {
        public int id { get; set; }
        public decimal? total { get; set; }
        public decimal? subtotal { get; set; }
    }

    public class Meta_Data3
    {
        public int id { get; set; }
        public string key { get; set; }
        public object value { get; set; }
        public string display_key { get; set; }
        public object display_value { get; set; }
    }
}
