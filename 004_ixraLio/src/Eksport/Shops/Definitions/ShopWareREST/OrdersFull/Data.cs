/*
 * Models a full order read from JSON: header ids and amounts, comments, line items, documents,
 * payment, status objects, customer, billing and shipping addresses, shop, dispatch and
 * attributes. Response wraps one Data with a success flag. Most ids and amounts are non-nullable
 * value types, so a missing key leaves 0 or DateTime.MinValue, and a JSON null on them makes
 * Json.NET stop with a conversion error. Properties typed object accept whatever token arrives,
 * including null, and must be cast or parsed before use.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.OrdersFull
{
    [System.Reflection.Obfuscation]
    public class Data
    {
        public int id { get; set; }
        public string number { get; set; }
        public int customerId { get; set; }
        public int paymentId { get; set; }
        public int dispatchId { get; set; }
        public string partnerId { get; set; }
        public int shopId { get; set; }
        /// <summary>
        /// Gross and net totals are decimal, so an amount such as 19.99 keeps its cents exactly;
        /// shipping comes as its own gross and net pair.
        /// </summary>
        public decimal invoiceAmount { get; set; }
        public decimal invoiceAmountNet { get; set; }
        public decimal invoiceShipping { get; set; }
        public decimal invoiceShippingNet { get; set; }
        public DateTime orderTime { get; set; }
        public string transactionId { get; set; }
        public string comment { get; set; }
        public string customerComment { get; set; }
        public string internalComment { get; set; }
        public int net { get; set; }
        public int taxFree { get; set; }
        public string temporaryId { get; set; }
        public string referer { get; set; }
        public object clearedDate { get; set; }
        public string trackingCode { get; set; }
        public string languageIso { get; set; }
        public string currency { get; set; }
        /// <summary>
        /// decimal, so a factor such as 1.0 or 4.3 loads without floating-point rounding.
        /// </summary>
        public decimal currencyFactor { get; set; }
        public string remoteAddress { get; set; }
        public string deviceType { get; set; }
        public List<Detail> details { get; set; }
        /// <summary>
        /// Untyped array: each element that is a JSON object arrives as a Json.NET JObject, to be
        /// read by key.
        /// </summary>
        public object[] documents { get; set; }
        public Payment payment { get; set; }
        public Paymentstatus paymentStatus { get; set; }
        public Orderstatus orderStatus { get; set; }
        public Customer customer { get; set; }
        public Paymentinstance[] paymentInstances { get; set; }
        public Billing billing { get; set; }
        /// <summary>
        /// The shipping address reuses the Billing type, so both addresses load into one shape.
        /// </summary>
        public Billing shipping { get; set; }
        public Shop shop { get; set; }
        public Dispatch dispatch { get; set; }
        public Attribute2 attribute { get; set; }
        public Languagesubshop languageSubShop { get; set; }
        public int paymentStatusId { get; set; }
        public int orderStatusId { get; set; }
    }
    /// <summary>
    /// Payment method attached to the order: names, texts, position and flags, plus the fee fields
    /// debitPercent and surcharge held as ints; action, pluginId, source and attribute stay
    /// untyped.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Payment
    {
        public int id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string template { get; set; }
        /// <summary>
        /// class is a C# keyword, hence the underscore; with no JsonProperty name, Json.NET binds
        /// this only to a key spelled _class, ignoring case.
        /// </summary>
        public string _class { get; set; } 
        public string table { get; set; }
        public bool hide { get; set; }
        public string additionalDescription { get; set; }
        public int debitPercent { get; set; }
        public int surcharge { get; set; }
        public string surchargeString { get; set; }
        public int position { get; set; }
        public bool active { get; set; }
        public bool esdActive { get; set; }
        public bool mobileInactive { get; set; }
        public string embedIFrame { get; set; }
        public int hideProspect { get; set; }
        public object action { get; set; }
        public object pluginId { get; set; }
        public object source { get; set; }
        public object attribute { get; set; }
    }
    /// <summary>
    /// Customer account embedded in the order, with group key, shop, login times, int fields such
    /// as newsletter and failedLogins, and name fields; priceGroupId, lockedUntil, title and
    /// birthday are untyped, so null or text both load.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Customer
    {
        public string number { get; set; }
        public int id { get; set; }
        public int paymentId { get; set; }
        public string groupKey { get; set; }
        public int shopId { get; set; }
        public object priceGroupId { get; set; }
        public string encoderName { get; set; }
        public string hashPassword { get; set; }
        public bool active { get; set; }
        public string email { get; set; }
        public DateTime firstLogin { get; set; }
        public DateTime lastLogin { get; set; }
        public int accountMode { get; set; }
        public string confirmationKey { get; set; }
        public string sessionId { get; set; }
        public int newsletter { get; set; }
        public string validation { get; set; }
        public int affiliate { get; set; }
        public int paymentPreset { get; set; }
        public string languageId { get; set; }
        public string referer { get; set; }
        public string internalComment { get; set; }
        public int failedLogins { get; set; }
        public object lockedUntil { get; set; }
        public string salutation { get; set; }
        public object title { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public object birthday { get; set; }
    }
    /// <summary>
    /// Country with ISO codes; the three tax-free flags are bool?, so a JSON null loads as null,
    /// while active and the two registration flags are plain bool.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Country
    {
        public int id { get; set; }
        public string name { get; set; }
        public string iso { get; set; }
        public string isoName { get; set; }
        public int position { get; set; }
        public string description { get; set; }
        public bool? taxFree { get; set; }
        public bool? taxFreeUstId { get; set; }
        public bool? taxFreeUstIdChecked { get; set; }
        public bool active { get; set; }
        public string iso3 { get; set; }
        public bool displayStateInRegistration { get; set; }
        public bool forceStateInRegistration { get; set; }
        public int areaId { get; set; }
    }
    /// <summary>
    /// Order attribute values; id, isPaczkomat and orderShippingId are nullable, while
    /// orderBillingId is a plain int that stays 0 when the key is absent.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Attribute
    {
        public int? id { get; set; }
        public int orderBillingId { get; set; }
        public string dpdPickup { get; set; }
        public bool? isPaczkomat { get; set; }
        public string numerPaczkomatu { get; set; }
        public string paxyNr { get; set; }
        public string branchId { get; set; }
        public string sapNr { get; set; }
        public int? orderShippingId { get; set; }
    }
}
