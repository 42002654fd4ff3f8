/*
 * Models one order as this marketplace returns it: totals, VAT and discount amounts, dates,
 * status, addresses, the owning application and merchant, a nested order header and line items
 * that each carry product and offer references. Money and rates are strings while ids and
 * quantities are integers, so callers parse amounts themselves. Several empty classes accept a
 * JSON object but keep none of its members.
 */
using System;

namespace ixraLio.Eksport.Shops.Response.Hebe.Orders {

    /// <summary>
    /// Despite the plural name, an instance holds a single order; a list reply would bind to an
    /// array of this type.
    /// </summary>
    public class Orders
    {
        /// <summary>
        /// Amounts arrive as text and binding does no numeric check, so a caller must parse them,
        /// minding the decimal separator, before adding or comparing them.
        /// </summary>
        public string amount { get; set; }
        public string amount_vat_included { get; set; }
        public string amount_vat_included_before_discount { get; set; }
        public string app_discount_amount { get; set; }
        public string app_discount_amount_on_items_vat_included { get; set; }
        public string app_discount_amount_on_shipping_vat_included { get; set; }
        public string app_discount_amount_vat_included { get; set; }
        public Application application { get; set; }
        public Attributes attributes { get; set; }
        /// <summary>
        /// auto_cancelling_date is kept as text, unlike the DateTime fields that follow, so it can
        /// hold null or any date format without a conversion step.
        /// </summary>
        public string auto_cancelling_date { get; set; }
        public Billing_Address billing_address { get; set; }
        public DateTime confirmation_date { get; set; }
        public DateTime created_on { get; set; }
        /// <summary>
        /// credit_notes and entered_discount_codes are untyped arrays whose elements keep no fixed
        /// shape.
        /// </summary>
        public object[] credit_notes { get; set; }
        public Currency currency { get; set; }
        /// <summary>
        /// Each invoice is only a reference, made of id, pk and resource_uri, with no amounts.
        /// </summary>
        public Customer_Invoices[] customer_invoices { get; set; }
        public bool debug { get; set; }
        public string discount_amount { get; set; }
        public string discount_amount_vat_included { get; set; }
        public string eco_tax { get; set; }
        public string eco_tax_vat_included { get; set; }
        public object[] entered_discount_codes { get; set; }
        public string external_id { get; set; }
        public string external_manager { get; set; }
        public string external_manager_id { get; set; }
        public string external_manager_status { get; set; }
        public Extra_Data extra_data { get; set; }
        public int id { get; set; }
        public string incident_status { get; set; }
        /// <summary>
        /// items_count is read as sent and is not checked against the length of items.
        /// </summary>
        public Item[] items { get; set; }
        public int items_count { get; set; }
        public DateTime last_modified { get; set; }
        public Merchant merchant { get; set; }
        public string merchant_comment { get; set; }
        /// <summary>
        /// The nested order header carries its own id, id_number, cart_id and status, kept apart
        /// from the same-named fields on this object; nothing here reconciles them.
        /// </summary>
        public Order order { get; set; }
        public string payment_type { get; set; }
        public string price { get; set; }
        public string price_vat_included { get; set; }
        /// <summary>
        /// A leading underscore lets the keyword readonly serve as a property name; unlike
        /// _operator in the payment type, no attribute maps it to another key.
        /// </summary>
        public bool _readonly { get; set; }
        public string received { get; set; }
        public string refunded_amount { get; set; }
        public string resource_uri { get; set; }
        public string shipping { get; set; }
        public Shipping_Address shipping_address { get; set; }
        public string shipping_invoiced_amount_vat_excluded { get; set; }
        public string shipping_vat_included { get; set; }
        public bool starred { get; set; }
        public string status { get; set; }
        public string status_localized { get; set; }
        public User user { get; set; }
        public string user_profile { get; set; }
        public string vat { get; set; }
        public string vat_collected_by_merchant { get; set; }
        public string vat_collected_by_operator { get; set; }
        public string vat_on_eco_tax { get; set; }
        public string vat_on_products { get; set; }
        public string vat_on_shipping { get; set; }
        public string vat_rate_key_on_shipping { get; set; }
        public string vat_rate_on_shipping { get; set; }
        public bool visible_merchant { get; set; }
        public string workflow { get; set; }
    }

    public class Application
    {
        public int id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// namespace is a C# keyword, hence the underscore; no attribute maps it to another key.
        /// </summary>
        public string _namespace { get; set; }
        public int pk { get; set; }
        public string resource_uri { get; set; }
    }

    /// <summary>
    /// An empty class: a JSON object can bind to it, but there are no members to keep its values
    /// in.
    /// </summary>
    public class Attributes
    {
    }

    public class Country
    {
        public string code { get; set; }
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Currency
    {
        public string code { get; set; }
        /// <summary>
        /// pk is a string here, while the pk fields of Application, Customer_Invoices, Product and
        /// Product_Offer are integers.
        /// </summary>
        public string pk { get; set; }
        public string resource_uri { get; set; }
    }

    public class Extra_Data
    {
    }

    public class Merchant
    {
        public int id { get; set; }
        public string name { get; set; }
        public string resource_uri { get; set; }
        public string slug { get; set; }
    }

    public class Order
    {
        public int cart_id { get; set; }
        public DateTime created_on { get; set; }
        public string external_id { get; set; }
        public int id { get; set; }
        public string id_number { get; set; }
        public DateTime last_updated { get; set; }
        public string resource_uri { get; set; }
        public string status { get; set; }
        public string status_localized { get; set; }
    }

    public class Country1
    {
        public string code { get; set; }
        public int id { get; set; }
        public string name { get; set; }
    }
    public class Customer_Invoices
    {
        public int id { get; set; }
        public int pk { get; set; }
        public string resource_uri { get; set; }
    }
    /// <summary>
    /// A line item with its own amounts, VAT, discounts, quantities, product and offer references
    /// and variation details.
    /// </summary>
    public class Item
    {
        public string amount { get; set; }
        public string amount_vat_included { get; set; }
        public bool bundled { get; set; }
        public string color { get; set; }
        public Currency1 currency { get; set; }
        public string discount_amount_financed_by_application_with_tax { get; set; }
        public string discount_amount_vat_included { get; set; }
        public object[] discounts { get; set; }
        public string external_id { get; set; }
        public Extra_Info extra_info { get; set; }
        public bool gift { get; set; }
        public string gtin { get; set; }
        public int id { get; set; }
        /// <summary>
        /// The invoiced, invoiceable, refunded and refundable quantities are read as sent; no
        /// relation among them or with quantity is enforced here.
        /// </summary>
        public int invoiceable_quantity { get; set; }
        public int invoiced_quantity { get; set; }
        public string item_image_url { get; set; }
        public string item_type { get; set; }
        public int max_invoiceable { get; set; }
        public string name { get; set; }
        public string offer_absolute_url { get; set; }
        public string offer_external_id { get; set; }
        public int offer_id { get; set; }
        public string previous_price { get; set; }
        public string previous_price_without_vat { get; set; }
        public string price { get; set; }
        /// <summary>
        /// product and product_id are bound separately, so nothing here checks that they name the
        /// same product.
        /// </summary>
        public Product product { get; set; }
        public int product_id { get; set; }
        public Product_Offer product_offer { get; set; }
        public int quantity { get; set; }
        public int refundable_quantity { get; set; }
        public int refunded_quantity { get; set; }
        public string resource_uri { get; set; }
        public string shipping { get; set; }
        public string size { get; set; }
        public string sku { get; set; }
        public string status { get; set; }
        public string status_localized { get; set; }
        /// <summary>
        /// tax_rate is text like the amounts, so it must be parsed before any tax arithmetic.
        /// </summary>
        public string tax_rate { get; set; }
        public string tax_rate_key { get; set; }
        public string variation { get; set; }
        public string variation_external_id { get; set; }
        public string variation_kind { get; set; }
        public string variation_name { get; set; }
        public string variation_sku { get; set; }
        /// <summary>
        /// variation_stock is text, while Product_Offer.stock is an integer.
        /// </summary>
        public string variation_stock { get; set; }
        public string vat { get; set; }
    }
    /// <summary>
    /// Same members as Currency but a separate type, so a value of one cannot be assigned to the
    /// other.
    /// </summary>
    public class Currency1
    {
        public string code { get; set; }
        public string pk { get; set; }
        public string resource_uri { get; set; }
    }

    /// <summary>
    /// Empty like Attributes: extra_info binds but keeps none of its members.
    /// </summary>
    public class Extra_Info
    {
    }

    public class Product
    {
        public int id { get; set; }
        public int pk { get; set; }
        public string resource_uri { get; set; }
    }
    public class Product_Offer
    {
        public int id { get; set; }
        public int pk { get; set; }
        public string resource_uri { get; set; }
        public int stock { get; set; }
    }
}
