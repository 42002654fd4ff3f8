/*
 * Plain data shapes that Newtonsoft.Json fills from product responses: Product holds one item with
 * its nested variants, images and grouping lists, while Products and ProductSimple wrap it under a
 * top-level products key, as an array or as a single object.
 */
using ixraLio.objekty.ShopEngines.Shoplo.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    public class Product
    {
        public int id { get; set; }
        public string name { get; set; }
        public string url { get; set; }
        public string description { get; set; }
        public string short_description { get; set; }
        /// <summary>
        /// Nullable ints let a JSON null or missing value stay null; id and tax are not nullable,
        /// so a JSON null there makes Newtonsoft.Json throw, and a missing key leaves 0.
        /// </summary>
        public int? delivery_need { get; set; }
        public int? require_shipping { get; set; }
        public int? availability { get; set; }
        public int? visibility { get; set; }
        public decimal tax { get; set; }
        public int? price_min { get; set; }
        public int? price_max { get; set; }
        public int? add_to_magazine { get; set; }
        public int? buy_if_empty { get; set; }
        public int? magazine_group { get; set; }
        public int? promotion_id { get; set; }
        public int? width { get; set; }
        public int? height { get; set; }
        public int? depth { get; set; }
        public int? diameter { get; set; }
        public int? weight { get; set; }
        public string thumbnail { get; set; }
        public int? is_set { get; set; }
        public DateTime created_at { get; set; }
        public DateTime updated_at { get; set; }

        /// <summary>
        /// Images skip the default mapping and go through the custom converter, whose result must
        /// be a map from string keys to Image.
        /// </summary>
        [JsonConverter(typeof(JsonProductImagesReader))]
        public Dictionary<string, Image> images { get; set; }
        public List<Dictionary<string, object>> variants_in_set { get; set; }
        public string vendor { get; set; }

        public MetaData metadata { get; set; }
        public List<Variant> variants { get; set; }
        public List<VariantProperty> variant_properties { get; set; }
        public List<ProductCollection> collections { get; set; }
        public List<ProductCategory> categories { get; set; }
    }

    public class Products
    {
        public Product[] products { get; set; }
    }

    public class ProductSimple
    {
        public Product products { get; set; }
    }
}
