/*
 * Models one offer for both writing and reading through Newtonsoft. Offer is the root, and every
 * other class here is reached only through its properties. Most properties are marked to be left
 * out of the JSON when null. A caller can therefore build a partial offer, filling only the parts
 * it sends, and unset reference members vanish from the payload. Members typed object take
 * whatever JSON shape arrives and are written back as given.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale.Offer
{
    /// <summary>
    /// Null members are skipped on write. For example, new Offer { name = "X" } serializes to just
    /// {"name":"X"}, with no other keys.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Offer
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Tax tax { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Product product { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Category category { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Parameter> parameters { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }

        /// <summary>
        /// On read, Newtonsoft fills object-typed members such as this one with JSON token objects.
        /// Using their contents needs a cast or a re-serialization.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object description { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object compatibilityList { get; set; }

        /// <summary>
        /// Uses this namespace's Image, which has only url, not the Images.Image shape that carries
        /// location and expiresAt.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Image> images { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sellingmode sellingMode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Stock stock { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Publication publication { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Contact contact { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Delivery delivery { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Payments payments { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public AfterSalesServices afterSalesServices { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object additionalServices { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object sizeTable { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object promotion { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Location location { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public External external { get; set; }

        /// <summary>
        /// Each element is untyped, so every attachment arrives as a raw JSON token.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] attachments { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Validation validation { get; set; }

        /// <summary>
        /// Nullable so the null-ignore flag can omit it. A plain DateTime would always be written,
        /// even at its default value.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? createdAt { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? updatedAt { get; set; }
    }

    /// <summary>
    /// percentage is text, so a number passes through unparsed. The member has no null-ignore flag,
    /// so a Tax with null percentage writes "percentage":null.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Tax
    {
        public string percentage { get; set; }
    }

    /// <summary>
    /// The inner id has no null-ignore flag, so setting a Product with a null id writes "id":null.
    /// Leave the whole Product null to omit it.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Product
    {
        public string id { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Contact
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Image
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string url { get; set; }
    }

    /// <summary>
    /// All three policies reuse ShippingRates, since each is only an id reference. Any of them left
    /// null is dropped.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class AfterSalesServices
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ShippingRates impliedWarranty { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ShippingRates returnPolicy { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ShippingRates warranty { get; set; }
}

    /// <summary>
    /// Like Product, a set External with a null id writes "id":null. Only a null External is left
    /// out.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class External
    {
        public string id { get; set; }
    }

    /// <summary>
    /// Same rule as Product: the id member itself is always written once the Category is set.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Category
    {
        public string id { get; set; }
    }

    /// <summary>
    /// Only price is typed. startingPrice and minimalPrice are object, so they pass through as raw
    /// JSON.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Sellingmode
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string format { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Price price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object startingPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object minimalPrice { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Price
    {
        /// <summary>
        /// A decimal is never null, so the flag has no effect here. new Price { currency = c }
        /// still writes "amount":0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal amount { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string currency { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Stock
    {
        /// <summary>
        /// An int is never null, so available is always written. new Stock { unit = u } sends
        /// "available":0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int available { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string unit { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Publication
    {
        /// <summary>
        /// Held as text, with no parsing or checking on this side.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string duration { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status { get; set; }
        /// <summary>
        /// Both ends are nullable, so an offer with no set times omits them.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? startingAt { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? endingAt { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Delivery
    {
        /// <summary>
        /// Refers to a rate set by id only. A null handlingTime or shippingRates is left out.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ShippingRates shippingRates { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string handlingTime { get; set; }
        /// <summary>
        /// Untyped, so any JSON shape is carried through unchanged.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object additionalInfo { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object shipmentDate { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class ShippingRates
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Payments
    {
        /// <summary>
        /// Text only. Any allowed values are not checked here.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string invoice { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Location
    {
        /// <summary>
        /// Each address part is dropped on its own when null, so a partial location writes only the
        /// parts that are set.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string countryCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string province { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string city { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string postCode { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Validation
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Error> errors { get; set; }
        /// <summary>
        /// A non-nullable DateTime: a missing key leaves default(DateTime), and the value is always
        /// written on serialization.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime validatedAt { get; set; }
    }

    /// <summary>
    /// No member carries a null-ignore flag, so serializing an Error writes every field, null or
    /// not.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Error
    {
        public string code { get; set; }
        public string message { get; set; }
        public string details { get; set; }
        public string path { get; set; }
        public string userMessage { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Parameter
    {
        /// <summary>
        /// Each of valuesIds, values and rangeValue is dropped when null. A parameter sent with
        /// only id and valuesIds has no values or rangeValue key.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string> valuesIds { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string> values { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public RangeValue rangeValue { get; set; }
        /// <summary>
        /// These bool? flags tell "not sent" (null, omitted) apart from an explicit false, which is
        /// written.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? requiredForProduct { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? describesProduct { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? required { get; set; }
    }
    
    [System.Reflection.Obfuscation]
    public class RangeValue
    {
        /// <summary>
        /// Range ends are strings, so numeric bounds travel as text and need parsing before any
        /// comparison.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string from { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string to { get; set; }
    }
}
