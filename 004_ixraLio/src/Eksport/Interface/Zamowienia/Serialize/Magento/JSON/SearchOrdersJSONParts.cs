/*
 * Maps one order of the search answer to classes: ids, status, store, currency, totals, coupon,
 * billing address, payment, status history, items and extension attributes. Addresses share one
 * Address class for both billing and shipping, with the street as an array of lines. Most totals
 * are plain decimals that default to 0, while total_paid is nullable.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON
{
    /// <summary>
    /// One order of the search (orders?searchCriteria…): totals in the order currency, the billing
    /// address, payment, items and the shipping data in extension_attributes.
    /// </summary>
    public class Item
    {
        public int entity_id { get; set; }
        public string increment_id { get; set; }
        public string status { get; set; }
        /// <summary>
        /// Not nullable, so a missing creation date leaves DateTime.MinValue.
        /// </summary>
        public DateTime created_at { get; set; }
        public int store_id { get; set; }
        public string store_name { get; set; }
        public int customer_id { get; set; }
        public string order_currency_code { get; set; }
        /// <summary>
        /// Rate from base to order currency; e.g. a base_discount_amount of 10 at rate 4.5 is 45 in
        /// the order currency.
        /// </summary>
        public decimal base_to_order_rate { get; set; }
        public decimal grand_total { get; set; }
        public decimal subtotal_incl_tax { get; set; }
        public decimal base_discount_amount { get; set; }
        public decimal shipping_amount { get; set; }
        public decimal shipping_incl_tax { get; set; }
        /// <summary>
        /// Nullable, so an unpaid order without this value keeps null instead of 0.
        /// </summary>
        public decimal? total_paid { get; set; }
        public string shipping_description { get; set; }
        public string coupon_code { get; set; }
        public Address billing_address { get; set; }
        public Payment payment { get; set; }
        public List<Status_Histories> status_histories { get; set; }
        public List<OrderItem> items { get; set; }
        public Extension_Attributes extension_attributes { get; set; }
    }

    public class Payment
    {
        public string method { get; set; }
        public string last_trans_id { get; set; }
    }

    /// <summary>
    /// Wraps one Address, the same class the billing address uses.
    /// </summary>
    public class Shipping
    {
        public Address address { get; set; }
    }

    public class Address
    {
        /// <summary>
        /// An array of street lines, not one string.
        /// </summary>
        public string[] street { get; set; }
        public string city { get; set; }
        public string company { get; set; }
        public string country_id { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public string postcode { get; set; }
        public string telephone { get; set; }
        public string email { get; set; }
        /// <summary>
        /// The customer's VAT number on the address, when given.
        /// </summary>
        public string vat_id { get; set; }
    }
}
