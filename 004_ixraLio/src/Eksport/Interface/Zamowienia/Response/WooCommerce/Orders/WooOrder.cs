/*
 * Maps the JSON of one order onto classes: the order carries billing and shipping addresses, meta
 * data and its collections of items, tax, shipping, fee, coupon and fs shipping lines. Money and
 * date members are nullable, so a missing or null value becomes null rather than 0 or a default
 * date. Tax lines give a rate percent and totals per tax; shipping lines carry their own taxes and
 * meta data. Meta data values are typed object because their JSON shape varies.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Zamowienia.Response.WooCommerce.Orders
{
    /// <summary>
    /// One order of the WooCommerce REST answer (GET orders), with the members the order import
    /// reads.
    /// </summary>
    public class Order
    {
        public int id { get; set; }
        public string number { get; set; }
        public string status { get; set; }
        public string currency { get; set; }
        /// <summary>
        /// Nullable, so orders without a date deserialize as null; date_paid stays null until
        /// payment.
        /// </summary>
        public DateTime? date_created { get; set; }
        public DateTime? date_paid { get; set; }
        public decimal? discount_total { get; set; }
        public decimal? discount_tax { get; set; }
        public decimal? shipping_tax { get; set; }
        public decimal? total { get; set; }
        public decimal? total_tax { get; set; }
        /// <summary>
        /// Not nullable, so a missing customer id leaves 0.
        /// </summary>
        public int customer_id { get; set; }
        public string customer_note { get; set; }
        public Billing billing { get; set; }
        public Shipping shipping { get; set; }
        public string payment_method { get; set; }
        public string payment_method_title { get; set; }
        /// <summary>
        /// Meta data for the order; each value can be text, a number or a nested structure.
        /// </summary>
        public Meta_Data[] meta_data { get; set; }
        public Line_Items[] line_items { get; set; }
        public Tax_Lines[] tax_lines { get; set; }
        public Shipping_Lines[] shipping_lines { get; set; }
        /// <summary>
        /// Lists, unlike the other collections, which are arrays.
        /// </summary>
        public List<WooFeeLine> fee_lines { get; set; }
        public List<CouponLines> coupon_lines { get; set; }
        public FSShipping_Lines[] fs_shipping_lines { get; set; }
    }

    public class Billing
    {
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string company { get; set; }
        public string address_1 { get; set; }
        public string address_2 { get; set; }
        public string city { get; set; }
        public string postcode { get; set; }
        public string country { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
    }

    public class Shipping
    {
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string company { get; set; }
        public string address_1 { get; set; }
        public string address_2 { get; set; }
        public string city { get; set; }
        public string postcode { get; set; }
        public string country { get; set; }
        public string phone { get; set; }
    }

    /// <summary>
    /// Same shape as the customer Meta_Data but a separate class in this namespace; with Newtonsoft
    /// an object or array value lands as a JSON token and a plain value as its primitive.
    /// </summary>
    public class Meta_Data
    {
        public int id { get; set; }
        public string key { get; set; }
        public object value { get; set; }
    }

    public class Tax_Lines
    {
        public int id { get; set; }
        public string rate_code { get; set; }
        public int rate_id { get; set; }
        public string label { get; set; }
        /// <summary>
        /// Percentage of this tax, e.g. 23 for a 23% rate; tax_total and shipping_tax_total split
        /// the tax between items and shipping.
        /// </summary>
        public decimal? rate_percent { get; set; }
        public decimal? tax_total { get; set; }
        public decimal? shipping_tax_total { get; set; }
    }

    public class Shipping_Lines
    {
        public int id { get; set; }
        public string method_title { get; set; }
        public string method_id { get; set; }
        /// <summary>
        /// total and total_tax are kept apart, so the gross shipping cost is their sum, e.g. 10 +
        /// 2.30 = 12.30.
        /// </summary>
        public decimal? total { get; set; }
        public decimal? total_tax { get; set; }
        public Tax1[] taxes { get; set; }
        public Meta_Data[] meta_data { get; set; }
    }
}
