/*
 * Describes an order list reply. OrderList holds total, an array of Order and untyped
 * aggregations. Each Order nests its price breakdown, shipping costs with tax lines, the ordering
 * customer, rounding settings and custom fields. Amounts are nullable decimal, so a missing or
 * null amount reads as null instead of failing. Related data such as lineItems, deliveries,
 * addresses and transactions is typed object, so it arrives untyped and the caller must inspect it
 * if it is needed.
 */
using System;

namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderList
{
    public class OrderList
    {
        /// <summary>
        /// Plain int, so a JSON null here fails conversion and a missing key leaves 0.
        /// </summary>
        public int total { get; set; }
        public Order[] data { get; set; }
        public object[] aggregations { get; set; }
    }

    public class Order
    {
        /// <summary>
        /// Extensions carries foreign keys and a search block that holds its own autoIncrement and
        /// orderNumber.
        /// </summary>
        public Extensions extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public string versionId { get; set; }
        public object[] translated { get; set; }
        /// <summary>
        /// createdAt and updatedAt are DateTime?, so a null timestamp reads as null rather than
        /// failing.
        /// </summary>
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string orderNumber { get; set; }
        public string currencyId { get; set; }
        /// <summary>
        /// currencyFactor is decimal?, the same type as the amounts, so it can be combined with
        /// amountTotal in decimal arithmetic without conversion.
        /// </summary>
        public decimal? currencyFactor { get; set; }
        public string salesChannelId { get; set; }
        public string billingAddressId { get; set; }
        public string billingAddressVersionId { get; set; }
        /// <summary>
        /// orderDateTime and orderDate are kept as raw strings, unlike createdAt, so their text is
        /// never parsed and any format passes through.
        /// </summary>
        public string orderDateTime { get; set; }
        public string orderDate { get; set; }
        /// <summary>
        /// price holds the full breakdown with per-rate calculatedTaxes and taxRules, while
        /// amountTotal, amountNet and positionPrice sit beside it as flat decimal? values.
        /// </summary>
        public Price price { get; set; }
        public decimal? amountTotal { get; set; }
        public decimal? amountNet { get; set; }
        public decimal? positionPrice { get; set; }
        public string taxStatus { get; set; }
        /// <summary>
        /// Shippingcosts is a different type from Price: its taxes use Calculatedtax1, whose tax,
        /// taxRate and price are strings rather than decimals.
        /// </summary>
        public Shippingcosts shippingCosts { get; set; }
        public decimal? shippingTotal { get; set; }
        public Ordercustomer orderCustomer { get; set; }
        /// <summary>
        /// Members typed object from here on accept any JSON value, including nested objects and
        /// arrays, without a type error.
        /// </summary>
        public object currency { get; set; }
        public string languageId { get; set; }
        public object language { get; set; }
        public object salesChannel { get; set; }
        public object addresses { get; set; }
        public object billingAddress { get; set; }
        public object deliveries { get; set; }
        public object lineItems { get; set; }
        public object transactions { get; set; }
        public string deepLinkCode { get; set; }
        /// <summary>
        /// autoIncrement is a non-nullable int, so a null in the reply fails conversion and a
        /// missing key leaves 0.
        /// </summary>
        public int autoIncrement { get; set; }
        public object stateMachineState { get; set; }
        public string stateId { get; set; }
        public object documents { get; set; }
        public object tags { get; set; }
        public object affiliateCode { get; set; }
        public object campaignCode { get; set; }
        public object customerComment { get; set; }
        /// <summary>
        /// String array that stays null when the key is absent, so check it before iterating.
        /// </summary>
        public string[] ruleIds { get; set; }
        public object createdById { get; set; }
        public object createdBy { get; set; }
        public string updatedById { get; set; }
        public object updatedBy { get; set; }
        /// <summary>
        /// Itemrounding and Totalrounding have identical members but remain separate types, so a
        /// change to one does not carry over to the other.
        /// </summary>
        public Itemrounding itemRounding { get; set; }
        public Totalrounding totalRounding { get; set; }
        public object source { get; set; }
        /// <summary>
        /// Customfields1 holds paymentLink, while the customer's Customfields is a different type
        /// holding payseraSelectedBank.
        /// </summary>
        public Customfields1 customFields { get; set; }
        /// <summary>
        /// id is a string, as are the other *Id members except createdById, which is object.
        /// </summary>
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

    public class Extensions
    {
        public Foreignkeys foreignKeys { get; set; }
        public Search search { get; set; }
    }

    /// <summary>
    /// Keeps only an untyped extensions array and apiAlias.
    /// </summary>
    public class Foreignkeys
    {
        public object[] extensions { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Its _uniqueIdentifier is object, while the one on Order is string.
    /// </summary>
    public class Search
    {
        public object[] extensions { get; set; }
        public object _uniqueIdentifier { get; set; }
        public object[] translated { get; set; }
        public int autoIncrement { get; set; }
        public string orderNumber { get; set; }
    }

    public class Price
    {
        public object[] extensions { get; set; }
        public decimal? netPrice { get; set; }
        public decimal? totalPrice { get; set; }
        public Calculatedtax[] calculatedTaxes { get; set; }
        public Taxrule[] taxRules { get; set; }
        public decimal? positionPrice { get; set; }
        public string taxStatus { get; set; }
        public decimal? rawTotal { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Keeps tax, taxRate and price as decimal?, so a rate of 23 and a tax of 4.30 are read as
    /// numbers.
    /// </summary>
    public class Calculatedtax
    {
        public object[] extensions { get; set; }
        public decimal? tax { get; set; }
        public decimal? taxRate { get; set; }
        public decimal? price { get; set; }
        public string apiAlias { get; set; }
    }

    public class Taxrule
    {
        public object[] extensions { get; set; }
        public decimal? taxRate { get; set; }
        public decimal? percentage { get; set; }
        public string apiAlias { get; set; }
    }

    public class Shippingcosts
    {
        public object[] extensions { get; set; }
        public decimal? unitPrice { get; set; }
        public decimal? quantity { get; set; }
        public decimal? totalPrice { get; set; }
        public Calculatedtax1[] calculatedTaxes { get; set; }
        public Taxrule1[] taxRules { get; set; }
        public object referencePrice { get; set; }
        public object listPrice { get; set; }
        public object regulationPrice { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Stores tax, taxRate and price as strings, so callers must parse them before doing any
    /// arithmetic.
    /// </summary>
    public class Calculatedtax1
    {
        public object[] extensions { get; set; }
        public string tax { get; set; }
        public string taxRate { get; set; }
        public string price { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Same members and types as Taxrule.
    /// </summary>
    public class Taxrule1
    {
        public object[] extensions { get; set; }
        public decimal? taxRate { get; set; }
        public decimal? percentage { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Holds the buyer's email, names and customer number as strings; customer, salutation and
    /// order are untyped object.
    /// </summary>
    public class Ordercustomer
    {
        public Extensions1 extensions { get; set; }
        public string _uniqueIdentifier { get; set; }
        public string versionId { get; set; }
        public object[] translated { get; set; }
        public DateTime? createdAt { get; set; }
        public DateTime? updatedAt { get; set; }
        public string email { get; set; }
        public string orderId { get; set; }
        public string salutationId { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public object title { get; set; }
        public object vatIds { get; set; }
        public object company { get; set; }
        public string customerNumber { get; set; }
        public string customerId { get; set; }
        public object customer { get; set; }
        public object salutation { get; set; }
        public object order { get; set; }
        public string remoteAddress { get; set; }
        public string orderVersionId { get; set; }
        public Customfields customFields { get; set; }
        public string id { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// Differs from Extensions by holding internal_mapping_storage instead of search.
    /// </summary>
    public class Extensions1
    {
        public Foreignkeys1 foreignKeys { get; set; }
        public Internal_Mapping_Storage internal_mapping_storage { get; set; }
    }

    public class Foreignkeys1
    {
        public object[] extensions { get; set; }
        public string apiAlias { get; set; }
    }

    /// <summary>
    /// apiAlias is object here, while the neighbouring types declare it as string.
    /// </summary>
    public class Internal_Mapping_Storage
    {
        public object[] extensions { get; set; }
        public object apiAlias { get; set; }
    }

    public class Customfields
    {
        public string payseraSelectedBank { get; set; }
    }

    public class Itemrounding
    {
        public object[] extensions { get; set; }
        public decimal? decimals { get; set; }
        /// <summary>
        /// interval is float while decimals is decimal?, so combining the two needs a conversion.
        /// </summary>
        public float interval { get; set; }
        public bool roundForNet { get; set; }
        public string apiAlias { get; set; }
    }

    public class Totalrounding
    {
        public object[] extensions { get; set; }
        public decimal? decimals { get; set; }
        public float interval { get; set; }
        public bool roundForNet { get; set; }
        public string apiAlias { get; set; }
    }

    public class Customfields1
    {
        public string paymentLink { get; set; }
    }
}
