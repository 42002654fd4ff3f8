/*
 * Describes one order and its nested parts. Each Order holds a Customer, who has separate billing
 * and shipping address types, and a list of Order_Lines. Each line carries Tax lists for goods and
 * shipping and a Commission_Taxes list. The classes are plain settable properties with no logic
 * and no name-mapping attributes, so each property name must equal the key it holds. Value-typed
 * fields fall back to 0 or false when their key is missing, while nullable dates, nullable rates
 * and all references stay null.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Response.Empik.Orders
{
    /// <summary>
    /// One marketplace order as the Mirakl order list (OR11) returns it.
    /// </summary>
    public class Order
    {
        /// <summary>
        /// Every date on an order is DateTime?, so a missing or null date stays null rather than
        /// turning into DateTime.MinValue.
        /// </summary>
        public DateTime? acceptance_decision_date { get; set; }
        public bool can_cancel { get; set; }
        public string commercial_id { get; set; }
        public DateTime? created_date { get; set; }
        public string currency_iso_code { get; set; }
        public Customer customer { get; set; }
        public DateTime? customer_debited_date { get; set; }
        public string customer_notification_email { get; set; }
        public DeliveryDate delivery_date { get; set; }
        public Fulfillment fulfillment { get; set; }
        public bool has_customer_message { get; set; }
        public bool has_incident { get; set; }
        public bool has_invoice { get; set; }
        public DateTime? last_updated_date { get; set; }
        /// <summary>
        /// A missing lead time reads as 0 and cannot be told apart from a real zero.
        /// </summary>
        public int leadtime_to_ship { get; set; }
        public List<Order_Additional_Fields> order_additional_fields { get; set; }
        public string order_id { get; set; }
        public List<Order_Lines> order_lines { get; set; }
        public string order_state { get; set; }
        public string order_state_reason_code { get; set; }
        public string order_state_reason_label { get; set; }
        /// <summary>
        /// paymentType and payment_type are two separate properties; neither is filled from or
        /// copied into the other.
        /// </summary>
        public string paymentType { get; set; }
        public string payment_type { get; set; }
        public string payment_workflow { get; set; }
        /// <summary>
        /// Amounts are decimal, which keeps decimal fractions exact: 19.99 plus 0.01 gives exactly
        /// 20.00, with no binary rounding.
        /// </summary>
        public decimal price { get; set; }
        public Promotions promotions { get; set; }
        public string shipping_carrier_code { get; set; }
        public string shipping_company { get; set; }
        public DateTime? shipping_deadline { get; set; }
        public decimal shipping_price { get; set; }
        public string shipping_pudo_id { get; set; }
        public string shipping_tracking { get; set; }
        public string shipping_tracking_url { get; set; }
        public string shipping_type_code { get; set; }
        public string shipping_type_label { get; set; }
        public string shipping_zone_code { get; set; }
        public string shipping_zone_label { get; set; }
        public decimal total_commission { get; set; }
        /// <summary>
        /// No code here checks that total_price matches price plus shipping_price; the figures are
        /// kept as they arrive.
        /// </summary>
        public decimal total_price { get; set; }
    }

    public class Customer
    {
        /// <summary>
        /// Billing and shipping use two distinct types, so one address cannot be assigned to the
        /// other without copying field by field.
        /// </summary>
        public Billing_Address billing_address { get; set; }
        public string civility { get; set; }
        public string customer_id { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public string locale { get; set; }
        public Shipping_Address shipping_address { get; set; }
    }

    public class Billing_Address
    {
        public string city { get; set; }
        public string civility { get; set; }
        public string company { get; set; }
        public string country { get; set; }
        public string country_iso_code { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public string phone { get; set; }
        public string phone_secondary { get; set; }
        public string state { get; set; }
        public string street_1 { get; set; }
        public string street_2 { get; set; }
        public string zip_code { get; set; }
    }

    public class Shipping_Address
    {
        /// <summary>
        /// Shipping_Address repeats every Billing_Address field and adds additional_info, which
        /// billing has no place for.
        /// </summary>
        public string additional_info { get; set; }
        public string city { get; set; }
        public string civility { get; set; }
        public string company { get; set; }
        public string country { get; set; }
        public string country_iso_code { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public string phone { get; set; }
        public string phone_secondary { get; set; }
        public string state { get; set; }
        public string street_1 { get; set; }
        public string street_2 { get; set; }
        public string zip_code { get; set; }
    }

    /// <summary>
    /// One line of a Mirakl order: the offer sold, its quantity, prices and taxes.
    /// </summary>
    public class Order_Lines
    {
        public bool can_refund { get; set; }
        public string category_code { get; set; }
        public string category_label { get; set; }
        public decimal commission_fee { get; set; }
        public decimal commission_vat { get; set; }
        /// <summary>
        /// commission_taxes holds Commission_Taxes, whose amount and rate are strings, while taxes
        /// and shipping_taxes hold decimals; commission figures need parsing before they can be
        /// summed.
        /// </summary>
        public List<Commission_Taxes> commission_taxes { get; set; }
        public DateTime? created_date { get; set; }
        public string description { get; set; }
        public int offer_id { get; set; }
        public string offer_sku { get; set; }
        public string offer_state_code { get; set; }
        public string order_line_id { get; set; }
        public int order_line_index { get; set; }
        public string order_line_state { get; set; }
        public decimal price { get; set; }
        public string price_additional_info { get; set; }
        public string price_unit { get; set; }
        public string product_sku { get; set; }
        public string product_title { get; set; }
        public int quantity { get; set; }
        public decimal shipping_price { get; set; }
        public decimal shipping_price_unit { get; set; }
        public List<Tax> shipping_taxes { get; set; }
        /// <summary>
        /// shipping_taxes and taxes share the Tax type, so a line's goods taxes and shipping taxes
        /// can be summed the same way.
        /// </summary>
        public List<Tax> taxes { get; set; }
        public decimal total_commission { get; set; }
        public decimal total_price { get; set; }
    }

    public class Tax
    {
        public decimal amount { get; set; }
        public string code { get; set; }
        /// <summary>
        /// rate is nullable, so a missing rate stays null and is not mistaken for 0 percent; amount
        /// defaults to 0.
        /// </summary>
        public decimal? rate { get; set; }
    }
}
