/*
 * Models the replies to two inventory GraphQL mutations, inventorySetQuantities and
 * inventoryActivate. Each reply is wrapped as data, then a payload, and each payload carries its
 * own userErrors list. Query and ActivateQuery are the matching request shapes, pairing a query
 * string with variables types from the request namespace. The UserError declared here is a
 * different type from the one in the price namespace: here field is an array and there is no code.
 */
using ixraLio.Eksport.Shops.Request.Shopify.GraphQL.Qty;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Response.Shopify.GraphQL.Qty
{
    public class InventorySetQuantitiesResponse
    {
        public InventorySetQuantitiesData data { get; set; }
    }

    public class InventorySetQuantitiesData
    {
        public InventorySetQuantitiesPayload inventorySetQuantities { get; set; }
    }

    public class InventorySetQuantitiesPayload
    {
        public InventoryAdjustmentGroup inventoryAdjustmentGroup { get; set; }
        public List<UserError> userErrors { get; set; }
    }

    public class InventoryAdjustmentGroup
    {
        public string createdAt { get; set; }
        public string reason { get; set; }
        public List<InventoryChange> changes { get; set; }
    }

    public class InventoryChange
    {
        public string name { get; set; }
        public int delta { get; set; }
        /// <summary>
        /// Nullable, so a reply that omits the resulting quantity leaves it null. delta is not
        /// nullable and reads 0 when it is absent.
        /// </summary>
        public int? quantityAfterChange { get; set; }
    }

    public class UserError
    {
        public string[] field { get; set; }
        public string message { get; set; }
    }

    public class InventoryActivateResponse
    {
        public InventoryActivateData data { get; set; }
    }

    public class InventoryActivateData
    {
        public InventoryActivatePayload inventoryActivate { get; set; }
    }

    public class InventoryActivatePayload
    {
        public InventoryLevelRef inventoryLevel { get; set; }
        public List<UserError> userErrors { get; set; }
    }

    public class InventoryLevelRef
    {
        public string id { get; set; }
    }

    // === REQUEST ===

    public class Query
    {
        /// <summary>
        /// Pairs the set-quantities mutation text with its variables, as serialized into the
        /// request body.
        /// </summary>
        public string query { get; set; }
        public InventorySetQuantitiesVariables variables { get; set; }
    }

    public class ActivateQuery
    {
        /// <summary>
        /// Same shape as Query, but carries the variables for the inventoryActivate mutation.
        /// </summary>
        public string query { get; set; }
        public InventoryActivateVariables variables { get; set; }
    }


}
