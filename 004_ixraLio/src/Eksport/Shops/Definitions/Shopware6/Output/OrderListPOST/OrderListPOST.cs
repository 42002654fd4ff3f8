/*
 * Describes the JSON of a list of orders: a total, the Order array and untyped aggregations. Each
 * Order carries its identifiers, dates, amounts, customer, addresses, deliveries, line items,
 * transactions and state, mostly through nested types. Extensions, Foreignkeys and Search are
 * small shapes declared alongside it.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class OrderListPOST
    {
        public int total { get; set; }
        public Order[] data { get; set; }
        public object[] aggregations { get; set; }
    }

    public class Order
    {
        public string _uniqueIdentifier { get; set; }
        public string versionId { get; set; }
        /// <summary>
        /// createdAt and updatedAt are nullable DateTimes, while orderDateTime and orderDate are
        /// kept as strings and are not parsed into dates when read.
        /// </summary>
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string orderNumber { get; set; }
        public string currencyId { get; set; }
        public decimal? currencyFactor { get; set; }
        public string salesChannelId { get; set; }
        public string billingAddressId { get; set; }
        public string billingAddressVersionId { get; set; }
        public string orderDateTime { get; set; }
        public string orderDate { get; set; }
        public Price price { get; set; }
        /// <summary>
        /// The three amounts are floats and keep about seven significant digits, so an amountTotal
        /// of 123456.78 is held as 123456.78125, while decimal members such as shippingTotal keep
        /// it exactly.
        /// </summary>
        public float amountTotal { get; set; }
        public float amountNet { get; set; }
        public float positionPrice { get; set; }
        public string taxStatus { get; set; }
        public Shippingcosts shippingCosts { get; set; }
        public decimal? shippingTotal { get; set; }
        public Ordercustomer orderCustomer { get; set; }
        public Currency currency { get; set; }
        public string languageId { get; set; }
        public object language { get; set; }
        public Saleschannel salesChannel { get; set; }
        public Address[] addresses { get; set; }
        public Billingaddress billingAddress { get; set; }
        public Delivery[] deliveries { get; set; }
        public Lineitem[] lineItems { get; set; }
        public Transaction[] transactions { get; set; }
        public string deepLinkCode { get; set; }
        /// <summary>
        /// autoIncrement is a non-nullable int that is 0 when absent; under default settings a JSON
        /// null cannot be read into it.
        /// </summary>
        public int autoIncrement { get; set; }
        public Statemachinestate stateMachineState { get; set; }
        public string stateId { get; set; }
        public object documents { get; set; }
        public object tags { get; set; }
        public object affiliateCode { get; set; }
        public object campaignCode { get; set; }
        public string customerComment { get; set; }
        public object createdById { get; set; }
        public object createdBy { get; set; }
        public string updatedById { get; set; }
        public object updatedBy { get; set; }
        public Itemrounding1 itemRounding { get; set; }
        public Totalrounding1 totalRounding { get; set; }
        public object source { get; set; }
        public Customfields2 customFields { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

    public class Extensions
    {
        public Foreignkeys foreignKeys { get; set; }
        public Search search { get; set; }
    }

    public class Foreignkeys
    {
        public string apiAlias { get; set; }
    }

    public class Search
    {
        /// <summary>
        /// _uniqueIdentifier is typed object, so it holds whatever Json.NET builds for the value,
        /// or null.
        /// </summary>
        public object _uniqueIdentifier { get; set; }
        public int autoIncrement { get; set; }
        public string orderNumber { get; set; }
    }
}
