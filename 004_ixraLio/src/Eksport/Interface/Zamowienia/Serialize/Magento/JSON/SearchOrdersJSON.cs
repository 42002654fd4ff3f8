/*
 * Plain property classes give C# shape to the JSON of a Magento order search. SearchOrders holds
 * the returned orders, the search criteria the server echoes back and the total number of matches.
 * Search_Criteria nests filter groups of field/value/condition filters plus paging values.
 * Extension_Attributes, Shipping_Assignments and ShipingItem carry order-level extras and
 * per-shipment line items, with Parent_Item as a one-level copy of a parent line. OrderItem,
 * Product_option and Extension_attributes2 describe an order line and its option data; no class
 * has behavior, all state is public get/set properties.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON
{
    /// <summary>
    /// Top-level result of a search call, used as the deserialization root for the whole response.
    /// </summary>
    public class SearchOrders 
    {
        /// <summary>
        /// Property names are spelled exactly like the JSON keys and carry no mapping attributes,
        /// so renaming one would stop that key from binding.
        /// </summary>
        public List<Item> items { get; set; }
        /// <summary>
        /// Echo of the criteria that produced this page, useful for checking which page and filters
        /// the items belong to.
        /// </summary>
        public Search_Criteria search_criteria { get; set; }
        /// <summary>
        /// Counts every matching order, not only this page; for example 250 matches with page_size
        /// 100 means current_page runs 1 to 3, the last page holding 50.
        /// </summary>
        public int total_count { get; set; }
    }

    /// <summary>
    /// Magento searchCriteria shape: filters inside one group are combined with OR, and separate
    /// groups are combined with AND.
    /// </summary>
    public class Search_Criteria
    {
        /// <summary>
        /// An array rather than a list, so adding a group means building a new array.
        /// </summary>
        public Filter_Groups[] filter_groups { get; set; }
        /// <summary>
        /// Zero is the default when the key is absent, which leaves paging to the server's own
        /// default.
        /// </summary>
        public int page_size { get; set; }
        public int current_page { get; set; }
    }

    public class Filter_Groups
    {
        public Filter[] filters { get; set; }
    }

    /// <summary>
    /// One condition on a single order field, such as a status or a date.
    /// </summary>
    public class Filter
    {
        public string field { get; set; }
        /// <summary>
        /// Always a string, even for numeric or date filters, so callers format dates and numbers
        /// themselves before sending.
        /// </summary>
        public string value { get; set; }
        /// <summary>
        /// Magento condition names such as eq, gt or like; a null value leaves the server to apply
        /// its default equality test.
        /// </summary>
        public string condition_type { get; set; }
    }

    /// <summary>
    /// One status change or comment on an order.
    /// </summary>
    public class Status_Histories
    {
        public string comment { get; set; }
        public string created_at { get; set; }
        /// <summary>
        /// Nullable ints keep a missing key as null instead of collapsing it to 0.
        /// </summary>
        public int? entity_id { get; set; }
        public string entity_name { get; set; }
        public int? is_customer_notified { get; set; }
        public int? is_visible_on_front { get; set; }
        public int? parent_id { get; set; }
        public string status { get; set; }
    }
    /// <summary>
    /// Order-level extras; several of these keys appear only when the matching store module
    /// supplies them, so every reference-type member may be null.
    /// </summary>
    public class Extension_Attributes
    {
        public string customer_comment { get; set; }
        public decimal? extrafee { get; set; }
        public string osc_order_comment { get; set; }
        public decimal? base_cash_on_delivery_fee { get; set; }
        public decimal? cash_on_delivery_fee { get; set; }
        /// <summary>
        /// Each entry pairs a shipping block with the line items sent with it.
        /// </summary>
        public List<Shipping_Assignments> shipping_assignments { get; set; }
        /// <summary>
        /// Key/value pairs kept as an array, so a value is found by scanning for its key rather
        /// than by direct lookup.
        /// </summary>
        public Payment_additional_info[] payment_additional_info { get; set; }
        public string mellera_locker_id { get; set; }
        public string gls_poland_parcel_shop_id { get; set; }
    }
    public class Shipping_Assignments
    {
        public Shipping shipping { get; set; }
        public List<ShipingItem> items { get; set; }
    }
    public class Payment_additional_info
    {
        public string key { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// Line item inside a shipping assignment; base_ amounts are in the store's base currency and
    /// the others in the order currency.
    /// </summary>
    public class ShipingItem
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
        /// A JSON boolean binds here, while Parent_Item types the same key as int, so code
        /// comparing the two must convert.
        /// </summary>
        public bool free_shipping { get; set; }
        public decimal discount_tax_compensation_amount { get; set; }
        public int is_qty_decimal { get; set; }
        public int is_virtual { get; set; }
        public int item_id { get; set; }
        public string name { get; set; }
        public int no_discount { get; set; }
        public int order_id { get; set; }
        public decimal original_price { get; set; }
        /// <summary>
        /// Nullable so a missing or null price stays distinguishable from a real 0 price; the other
        /// decimals default to 0.
        /// </summary>
        public decimal? price { get; set; } //nullable
        public decimal? price_incl_tax { get; set; } //nullable
        public int product_id { get; set; }
        public string product_type { get; set; }
        public decimal qty_canceled { get; set; }
        public decimal qty_invoiced { get; set; }
        public decimal qty_ordered { get; set; }
        public decimal qty_refunded { get; set; }
        public decimal qty_shipped { get; set; }
        public decimal quote_item_id { get; set; }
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
        /// Bound as DateTime while created_at stays a raw string, so only this field depends on the
        /// date format being parseable.
        /// </summary>
        public DateTime updated_at { get; set; }
        public decimal weight { get; set; }
        /// <summary>
        /// Zero when the item has no parent, since the int defaults to 0 if the key is missing.
        /// </summary>
        public int parent_item_id { get; set; }
        /// <summary>
        /// Null for top-level items; when set it holds the parent line's data.
        /// </summary>
        public Parent_Item parent_item { get; set; }
    }
    /// <summary>
    /// Same fields as ShipingItem without its own parent members, so nesting stops after one level.
    /// </summary>
    public class Parent_Item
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
        public int free_shipping { get; set; }
        public decimal discount_tax_compensation_amount { get; set; }
        public int is_qty_decimal { get; set; }
        public int is_virtual { get; set; }
        public int item_id { get; set; }
        public string name { get; set; }
        public int no_discount { get; set; }
        public int order_id { get; set; }
        public decimal original_price { get; set; }
        public decimal? price { get; set; } //nullable
        public decimal? price_incl_tax { get; set; } //nullable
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
        /// <summary>
        /// Declared int here but decimal in ShipingItem and OrderItem; values must be converted
        /// when the two are compared or combined.
        /// </summary>
        public int tax_percent { get; set; }
        public DateTime updated_at { get; set; }
        public decimal weight { get; set; }

    }

    /// <summary>
    /// Order line as listed on the order itself, with extension and option data that ShipingItem
    /// does not carry.
    /// </summary>
    public class OrderItem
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
        public bool free_shipping { get; set; }
        public decimal discount_tax_compensation_amount { get; set; }
        /// <summary>
        /// Unlike ShipingItem, is_qty_decimal is decimal and is_virtual is bool here, so the same
        /// key binds to different types depending on where it appears.
        /// </summary>
        public decimal is_qty_decimal { get; set; }
        public bool is_virtual { get; set; }
        public int item_id { get; set; }
        public string name { get; set; }
        public int no_discount { get; set; }
        public int order_id { get; set; }
        public decimal original_price { get; set; }
        public decimal? price { get; set; } //nullable
        public decimal? price_incl_tax { get; set; } //nullable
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
        public DateTime updated_at { get; set; }
        public decimal weight { get; set; }
        public int parent_item_id { get; set; }
        public Parent_Item1 parent_item { get; set; }
        /// <summary>
        /// Null when the response omits extension data for this line.
        /// </summary>
        public Extension_attributes extension_attributes { get; set; }
        public Product_option product_option { get; set; }
    }

    /// <summary>
    /// Wrapper matching the product_option object; its only content is the nested extension
    /// attributes.
    /// </summary>
    public class Product_option
    {
        public Extension_attributes2 extension_attributes { get; set; }
    }

    /// <summary>
    /// Holds the product's custom options as an array, null when the line has none.
    /// </summary>
    public class Extension_attributes2
    {
        public Custom_options[] custom_options { get; set; }
    }
}
