/*
 * Wraps the inventory item returned by a Shopify inventory item update, with its numeric id, SKU,
 * timestamps, shipping and tracking flags, cost and origin data.
 */
using System;

namespace ixraLio.Eksport.Shops.Response.Shopify.InventoryItem
{
    public class Update
    {
        public Inventory_Item inventory_item { get; set; }
    }

    public class Inventory_Item
    {
        /// <summary>
        /// A long, so ids beyond the int range still fit.
        /// </summary>
        public long id { get; set; }
        public string sku { get; set; }
        public DateTime created_at { get; set; }
        public DateTime updated_at { get; set; }
        public bool requires_shipping { get; set; }
        /// <summary>
        /// Cost is a string, so no numeric conversion happens here.
        /// </summary>
        public string cost { get; set; }
        /// <summary>
        /// Typed as object, so any value is kept without a fixed type, and readers must check its
        /// runtime type before use.
        /// </summary>
        public object country_code_of_origin { get; set; }
        public object province_code_of_origin { get; set; }
        public object harmonized_system_code { get; set; }
        public bool tracked { get; set; }
        public object[] country_harmonized_system_codes { get; set; }
        public string admin_graphql_api_id { get; set; }
    }


}
