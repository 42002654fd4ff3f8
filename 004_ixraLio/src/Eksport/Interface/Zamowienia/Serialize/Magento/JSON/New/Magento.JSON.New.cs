/*
 * Mirrors a paged order search response. Order carries one page of items, the search criteria that
 * produced it and the total match count. Items reach shipping assignments, payment details and
 * applied taxes through extension attributes. Order items can point to a parent item that has its
 * own product options. Each nesting place has its own copy of the same shape (Item1, Item2,
 * Parent_Item, Parent_Item1 and the numbered option and extension classes), so a field added to
 * one item type must be repeated in the others to keep them alike.
 */
using System;

namespace ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON.New
{
    /// <summary>
    /// items holds only the current page, while total_count counts every match; with page_size 50
    /// and total_count 120 a reader needs pages 1, 2 and 3 to see all orders.
    /// </summary>
    public class Order
    {
        public Item[] items { get; set; }
        public Search_Criteria search_criteria { get; set; }
        /// <summary>
        /// Plain int, so an absent key reads as 0, the same as an empty result.
        /// </summary>
        public int total_count { get; set; }

    }

    /// <summary>
    /// Echoes the query: filters inside one group are alternatives (OR), and separate groups must
    /// all hold (AND).
    /// </summary>
    public class Search_Criteria
    {
        public Filter_Groups[] filter_groups { get; set; }
        public int page_size { get; set; }
        public int current_page { get; set; }
    }

    public class Filter_Groups
    {
        public Filter[] filters { get; set; }
    }

    /// <summary>
    /// A single condition such as field "status", value "processing", condition_type "eq"; value
    /// stays a string whatever the field's type.
    /// </summary>
    public class Filter
    {
        public string field { get; set; }
        public string value { get; set; }
        public string condition_type { get; set; }
    }

    /// <summary>
    /// account_status and cc_last4 are object, so they accept null, a string or a number without a
    /// type conversion.
    /// </summary>
    public class Payment
    {
        public object account_status { get; set; }
        /// <summary>
        /// additional_information is a string array, whereas Payment_Additional_Info holds the same
        /// kind of data as key/value pairs.
        /// </summary>
        public string[] additional_information { get; set; }
        public decimal amount_ordered { get; set; }
        public decimal base_amount_ordered { get; set; }
        public decimal base_shipping_amount { get; set; }
        public object cc_last4 { get; set; }
        public int entity_id { get; set; }
        public string method { get; set; }
        public int parent_id { get; set; }
        public decimal shipping_amount { get; set; }
        public decimal amount_paid { get; set; }
        public decimal base_amount_paid { get; set; }
        public decimal base_shipping_captured { get; set; }
        public decimal shipping_captured { get; set; }
        public string last_trans_id { get; set; }
    }

    /// <summary>
    /// Groups the order's side data: where items ship, extra payment pairs, order-level taxes and
    /// per-item taxes.
    /// </summary>
    public class Extension_Attributes
    {
        public Shipping_Assignments[] shipping_assignments { get; set; }
        public Payment_Additional_Info[] payment_additional_info { get; set; }
        public Applied_Taxes[] applied_taxes { get; set; }
        public Item_Applied_Taxes[] item_applied_taxes { get; set; }
        public bool converting_from_quote { get; set; }
    }

    /// <summary>
    /// Ties one shipping object to the order items sent with it.
    /// </summary>
    public class Shipping_Assignments
    {
        public Shipping shipping { get; set; }
        public Item1[] items { get; set; }
    }

    /// <summary>
    /// Item shape inside a shipping assignment. Flags such as free_shipping, is_virtual and
    /// is_qty_decimal are ints (0 or 1) rather than bools, and the percents are ints.
    /// </summary>
    public class Item1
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
        /// <summary>
        /// discount_percent and tax_percent are int here, so they hold whole percents only.
        /// </summary>
        public int discount_percent { get; set; }
        public int free_shipping { get; set; }
        public decimal discount_tax_compensation_amount { get; set; }
        public int is_qty_decimal { get; set; }
        public int is_virtual { get; set; }
        public int item_id { get; set; }
        public string name { get; set; }
        public int no_discount { get; set; }
        public int order_id { get; set; }
        public decimal original_price { get; set; }
        /// <summary>
        /// Nullable unlike the other amounts, so a missing price stays null rather than 0.
        /// </summary>
        public Nullable<decimal> price { get; set; }
        public Nullable<decimal> price_incl_tax { get; set; }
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
        public int tax_percent { get; set; }
        /// <summary>
        /// Kept as text, with no date parsing at read time.
        /// </summary>
        public string updated_at { get; set; }
        public decimal weight { get; set; }
        /// <summary>
        /// Configurable choices of this item, reached through
        /// product_option.extension_attributes.configurable_item_options.
        /// </summary>
        public Product_Option product_option { get; set; }
        /// <summary>
        /// 0 when the item has no parent, since the int defaults to 0 when the key is absent.
        /// </summary>
        public int parent_item_id { get; set; }
        /// <summary>
        /// Parent_Item has no parent_item of its own, so the chain stops after one level.
        /// </summary>
        public Parent_Item parent_item { get; set; }
        public decimal base_discount_tax_compensation_invoiced { get; set; }
        public decimal discount_tax_compensation_invoiced { get; set; }
        public string weee_tax_applied { get; set; }
        public string applied_rule_ids { get; set; }
    }

    /// <summary>
    /// First link of the chain down to the selected configurable options.
    /// </summary>
    public class Product_Option
    {
        public Extension_Attributes1 extension_attributes { get; set; }
    }

    public class Extension_Attributes1
    {
        public Configurable_Item_Options[] configurable_item_options { get; set; }
    }

    /// <summary>
    /// option_id is text while option_value is a number; each entry pairs an attribute id with the
    /// id of the chosen value.
    /// </summary>
    public class Configurable_Item_Options
    {
        public string option_id { get; set; }
        public int option_value { get; set; }
    }

    /// <summary>
    /// Same fields as Item1 minus parent_item_id and parent_item, with its own Product_Option1
    /// chain.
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
        public int discount_percent { get; set; }
        public int free_shipping { get; set; }
        public decimal discount_tax_compensation_amount { get; set; }
        public int is_qty_decimal { get; set; }
        public int is_virtual { get; set; }
        public int item_id { get; set; }
        public string name { get; set; }
        public int no_discount { get; set; }
        public int order_id { get; set; }
        public decimal original_price { get; set; }
        public Nullable<decimal> price { get; set; }
        public Nullable<decimal> price_incl_tax { get; set; }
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
        public int tax_percent { get; set; }
        public string updated_at { get; set; }
        public decimal weight { get; set; }
        /// <summary>
        /// Uses Product_Option1 rather than Product_Option, though both shapes are the same.
        /// </summary>
        public Product_Option1 product_option { get; set; }
        public decimal base_discount_tax_compensation_invoiced { get; set; }
        public decimal discount_tax_compensation_invoiced { get; set; }
        public string weee_tax_applied { get; set; }
        public string applied_rule_ids { get; set; }
    }

    /// <summary>
    /// Same chain as Product_Option, kept as a separate type for the parent item.
    /// </summary>
    public class Product_Option1
    {
        public Extension_Attributes2 extension_attributes { get; set; }
    }

    public class Extension_Attributes2
    {
        public Configurable_Item_Options1[] configurable_item_options { get; set; }
    }

    /// <summary>
    /// Same shape as Configurable_Item_Options: text attribute id, numeric value id.
    /// </summary>
    public class Configurable_Item_Options1
    {
        public string option_id { get; set; }
        public int option_value { get; set; }
    }

    /// <summary>
    /// One extra payment detail as a key and a text value.
    /// </summary>
    public class Payment_Additional_Info
    {
        public string key { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// Order-level tax line; percent is int, so it holds whole percents only, while amount and
    /// base_amount are decimal.
    /// </summary>
    public class Applied_Taxes
    {
        public string code { get; set; }
        public string title { get; set; }
        public int percent { get; set; }
        public decimal amount { get; set; }
        public decimal base_amount { get; set; }
    }

    /// <summary>
    /// Taxes per item: item_id links the entry to an order item, and type tells what the entry
    /// covers.
    /// </summary>
    public class Item_Applied_Taxes
    {
        public string type { get; set; }
        public Applied_Taxes1[] applied_taxes { get; set; }
        public int item_id { get; set; }
    }

    /// <summary>
    /// Same shape as Applied_Taxes, kept as its own type for the per-item list.
    /// </summary>
    public class Applied_Taxes1
    {
        public string code { get; set; }
        public string title { get; set; }
        public int percent { get; set; }
        public decimal amount { get; set; }
        public decimal base_amount { get; set; }
    }

    /// <summary>
    /// Another copy of the item shape. Here amount_refunded, base_amount_refunded,
    /// base_original_price, base_price_incl_tax and original_price are int, so they hold whole
    /// numbers only, unlike the decimal fields in Item1.
    /// </summary>
    public class Item2
    {
        public int amount_refunded { get; set; }
        public int base_amount_refunded { get; set; }
        public decimal base_discount_amount { get; set; }
        public decimal base_discount_invoiced { get; set; }
        public decimal base_discount_tax_compensation_amount { get; set; }
        public int base_original_price { get; set; }
        public decimal base_price { get; set; }
        public int base_price_incl_tax { get; set; }
        public decimal base_row_invoiced { get; set; }
        public decimal base_row_total { get; set; }
        public decimal base_row_total_incl_tax { get; set; }
        public decimal base_tax_amount { get; set; }
        public decimal base_tax_invoiced { get; set; }
        public string created_at { get; set; }
        public decimal discount_amount { get; set; }
        public decimal discount_invoiced { get; set; }
        public int discount_percent { get; set; }
        public int free_shipping { get; set; }
        public decimal discount_tax_compensation_amount { get; set; }
        public int is_qty_decimal { get; set; }
        public int is_virtual { get; set; }
        public int item_id { get; set; }
        public string name { get; set; }
        public int no_discount { get; set; }
        public int order_id { get; set; }
        public int original_price { get; set; }
        public Nullable<decimal> price { get; set; }
        public Nullable<decimal> price_incl_tax { get; set; }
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
        public int tax_percent { get; set; }
        public string updated_at { get; set; }
        public decimal weight { get; set; }
        /// <summary>
        /// Leads to the Product_Option2 chain.
        /// </summary>
        public Product_Option2 product_option { get; set; }
        public int parent_item_id { get; set; }
        /// <summary>
        /// Resolves to the Parent_Item1 declared in this namespace, not the one in the outer JSON
        /// namespace, because name lookup searches the innermost namespace first.
        /// </summary>
        public Parent_Item1 parent_item { get; set; }
        public decimal base_discount_tax_compensation_invoiced { get; set; }
        public decimal discount_tax_compensation_invoiced { get; set; }
        public string weee_tax_applied { get; set; }
        public string applied_rule_ids { get; set; }
    }

    public class Product_Option2
    {//product_option
        public Extension_Attributes3 extension_attributes { get; set; }
    }

    public class Extension_Attributes3
    {//extension_attributes
        public Configurable_Item_Options2[] configurable_item_options { get; set; }
    }

    /// <summary>
    /// Same pairing of text attribute id and numeric value id as the other option classes.
    /// </summary>
    public class Configurable_Item_Options2
    {
        public string option_id { get; set; }
        public int option_value { get; set; }
    }

    /// <summary>
    /// Same int-typed money fields as Item2, and no parent link, so nesting ends here.
    /// </summary>
    public class Parent_Item1
    {//parent_item
        public int amount_refunded { get; set; }
        public int base_amount_refunded { get; set; }
        public decimal base_discount_amount { get; set; }
        public decimal base_discount_invoiced { get; set; }
        public decimal base_discount_tax_compensation_amount { get; set; }
        public int base_original_price { get; set; }
        public decimal base_price { get; set; }
        public int base_price_incl_tax { get; set; }
        public decimal base_row_invoiced { get; set; }
        public decimal base_row_total { get; set; }
        public decimal base_row_total_incl_tax { get; set; }
        public decimal base_tax_amount { get; set; }
        public decimal base_tax_invoiced { get; set; }
        public string created_at { get; set; }
        public decimal discount_amount { get; set; }
        public decimal discount_invoiced { get; set; }
        public int discount_percent { get; set; }
        public int free_shipping { get; set; }
        public decimal discount_tax_compensation_amount { get; set; }
        public int is_qty_decimal { get; set; }
        public int is_virtual { get; set; }
        public int item_id { get; set; }
        public string name { get; set; }
        public int no_discount { get; set; }
        public int order_id { get; set; }
        public int original_price { get; set; }
        public Nullable<decimal> price { get; set; }
        public Nullable<decimal> price_incl_tax { get; set; }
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
        public int tax_percent { get; set; }
        public string updated_at { get; set; }
        public decimal weight { get; set; }
        /// <summary>
        /// Uses Product_Option3, the last copy of the option chain.
        /// </summary>
        public Product_Option3 product_option { get; set; }
        public decimal base_discount_tax_compensation_invoiced { get; set; }
        public decimal discount_tax_compensation_invoiced { get; set; }
        public string weee_tax_applied { get; set; }
        public string applied_rule_ids { get; set; }
    }

    public class Product_Option3
    {//product_option
        public Extension_Attributes4 extension_attributes { get; set; }
    }

    public class Extension_Attributes4
    {//extension_attributes
        public Configurable_Item_Options3[] configurable_item_options { get; set; }
    }

    /// <summary>
    /// Last copy of the attribute-id/value-id pair.
    /// </summary>
    public class Configurable_Item_Options3
    {
        public string option_id { get; set; }
        public int option_value { get; set; }
    }

}
