/*
 * Data shapes for a product variant: SimpleVariant wraps a single Variant under a variant key, and
 * in Variant most fields are nullable, so absent or null JSON values stay null.
 */
using System;
using Newtonsoft.Json;

namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    public class SimpleVariant
    {
        public Variant variant { get; set; }
    }

    public class Variant
    {
        public int? id { get; set; }
        public int? product_id { get; set; }
        public string sku { get; set; }
        public string property_name_1 { get; set; }
        public string property_name_2 { get; set; }
        public string property_name_3 { get; set; }
        public int? price { get; set; }
        public int? price_regular { get; set; }
        /// <summary>
        /// The one non-nullable number here, so unlike the rest it cannot hold a JSON null and
        /// reads 0 when the key is absent.
        /// </summary>
        public decimal tax { get; set; }
        public int? quantity { get; set; }
        public int? weight { get; set; }
        public int? add_to_magazine { get; set; }
        public int? magazine_group { get; set; }
        public int? buy_if_empty { get; set; }
        public string thumbnail { get; set; }
        public int? availability { get; set; }
        public string availability_description { get; set; }
        public string availability_type { get; set; }
        public int? position { get; set; }
        public DateTime? created_at { get; set; }
        public DateTime? updated_at { get; set; }
        public string title { get; set; }
        public string barcode { get; set; }
    }
}
