/*
 * Models products for JSON exchange through Newtonsoft.Json. AddProduct puts one Product under
 * data for sending, Rootobject reads a page of products with paging counts, and ProductHide
 * carries visibility alone. Product makes every member nullable or a reference with Ignore, so the
 * same class serves a full record read from a list and a partial body in which only assigned
 * members are written. Feature, Meta and Multi_Cat describe a product's nested arrays.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.Product
{
    /// <summary>
    /// With Ignore on every Product member, new AddProduct { data = new Product { name = "Mug",
    /// price = 9.5m } } serializes to {"data":{"name":"Mug","price":9.5}} and nothing else.
    /// </summary>
    public class AddProduct
    {
        public Product data { get; set; }
    }

    /// <summary>
    /// __metadata is typed as the non-generic List class declared below, not
    /// System.Collections.Generic.List&lt;T&gt;; the two names coexist because they differ in
    /// generic arity, which is why features can still be List&lt;Feature&gt;.
    /// </summary>
    public class Rootobject
    {
        public int statuscode { get; set; }
        public List __metadata { get; set; }
        public Product[] data { get; set; }
    }

    /// <summary>
    /// Paging counts are read as plain ints; nothing here derives or checks them, so page_count is
    /// whatever the reply says, and a missing key reads as 0.
    /// </summary>
    public class List
    {
        public int page { get; set; }
        public int per_page { get; set; }
        public int page_count { get; set; }
        public int total_count { get; set; }
    }

    /// <summary>
    /// Body that sets only visibility: visible = false writes {"visible":false}, while leaving it
    /// null writes an empty object {}.
    /// </summary>
    public class ProductHide
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? visible { get; set; }
    }

    /// <summary>
    /// A member left null is omitted on write, and a key missing from a reply leaves the member
    /// null, so null means not given, while a real 0 or false is always sent.
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Left out of the body while null; after a product is read from Rootobject.data it holds
        /// that product's id.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? product_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string uri { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string main_photo { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Meta[] meta { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Multi_Cat[] multi_cat { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
        /// <summary>
        /// category_id is long? while the other ids are int?, so only this id can carry values past
        /// int.MaxValue (2147483647).
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public long? category_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? producer_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string product_name_additional { get; set; }
        /// <summary>
        /// Decimal keeps a price such as 19.99 exact. price = 0 is written as 0, which differs from
        /// leaving it null, when price is omitted; previous_price, vat_rate and the discount levels
        /// behave the same way.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? price { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? visible { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool? kit { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? provider_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string photo_dir { get; set; }
        /// <summary>
        /// Here a null quantity is dropped by Ignore, whereas ProductVariant and
        /// AddProductWarehouse write it as explicit null, so a product body never carries
        /// "quantity": null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? quantity { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string catalog { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string product_code { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string product_symbol { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string catalog_number { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string provider_code { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? previous_price { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? vat_rate { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string html_title { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string html_description { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string html_keywords { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string promotion_text { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string content_html { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string content_html_short { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? photo_nr { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string promotion { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string promotion_category { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string delivery { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string product_rewrite { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? warehouse_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? weight { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? overall_dimensions { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string video_description { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? discount_group_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? discount_price_level_1 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? discount_price_level_2 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? discount_price_level_3 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? price_purchase { get; set; }
        /// <summary>
        /// quantity_precision, quantity_minimum and quantity_increase are decimal?, so fractional
        /// steps such as 0.25 keep their exact value.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? quantity_precision { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? quantity_minimum { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? quantity_increase { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ean { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? shop_main { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string availability { get; set; }
        /// <summary>
        /// availability_id is a string rather than an int, so when set it is written as a JSON
        /// string, for example "3" rather than 3.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string availability_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? auction_photo_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? auction_price { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string auction_description { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ads_compare { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string warehouse_localisation { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? unit_of_measure { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string unit_of_measure_name { get; set; }
        /// <summary>
        /// has_variants is a string, so when set it is written as text rather than as a number or
        /// boolean.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string has_variants { get; set; }
        /// <summary>
        /// Null drops the whole features key, while an empty list writes "features": []; each
        /// Feature pairs one name with several values, for example
        /// {"name":"Colour","values":["red","blue"]}.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<Feature> features { get; set; }
    }

    /// <summary>
    /// Feature, Meta, Multi_Cat and Shop carry no JsonProperty attributes, so null members inside
    /// them follow the serializer's own null setting rather than Ignore.
    /// </summary>
    public class Feature
    {
        public string name { get; set; }
        public string[] values { get; set; }
    }

    /// <summary>
    /// One metadata entry of a product; product_id is a plain int, so a JSON null there makes
    /// Newtonsoft.Json raise an error.
    /// </summary>
    public class Meta
    {
        public int product_id { get; set; }
        public string type { get; set; }
        public string meta_key { get; set; }
        public string meta_value { get; set; }
    }

    /// <summary>
    /// One entry of the multi_cat array, holding an id, a name and a uri.
    /// </summary>
    public class Multi_Cat
    {
        public int id { get; set; }
        public string name { get; set; }
        public string uri { get; set; }
    }

    public class Shop
    {
        public int shop_id { get; set; }
        public string shop_name { get; set; }
    }
}
