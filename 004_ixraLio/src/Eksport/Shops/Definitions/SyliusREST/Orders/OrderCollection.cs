/*
 * Maps a paged listing of orders between JSON and typed objects for Newtonsoft.Json. Collection
 * holds the paging counters, the self, first and last links, and an _embedded list of orders. Each
 * order (Item) nests its customer, channel, shipping and billing addresses, and its line items
 * (Item1). Every property here skips JSON nulls: on read, a null for a value-typed field leaves
 * its default instead of failing, and on write, a null reference is left out. These types share
 * their names with the other SyliusREST folders but live in their own namespace, so within it Item
 * is the order type.
 */
using ixraLio.ExtensionMethods.Newtonsoft.Converters;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Orders
{
    /// <summary>
    /// Top-level envelope for one page of orders. page, limit, pages and total are stored exactly
    /// as the server sends them, and nothing here checks that they agree with each other or with
    /// the number of items.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Collection
    {
        /// <summary>
        /// If the JSON has null or no key here, page stays 0 rather than raising a conversion
        /// error, because null values are skipped while reading.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int page { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int limit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int pages { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int total { get; set; }
        /// <summary>
        /// Holds only href strings for the current, first and last page; these types never issue a
        /// request for them.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public _Links _links { get; set; }
        /// <summary>
        /// If _embedded is missing or null it stays null, so read it only after a null check.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public _Embedded _embedded { get; set; }
    }

    /// <summary>
    /// Self, First and Last are separate classes with the same single href property, so each link
    /// keeps its own type while sharing one shape.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Self self { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public First first { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Last last { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class First
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Last
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Embedded
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Item> items { get; set; }
    }

    /// <summary>
    /// One order. Its line items use the separate Item1 type because Item is already taken by the
    /// order itself.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Item
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }
        /// <summary>
        /// Because this is a non-nullable DateTime, a null or missing value leaves
        /// DateTime.MinValue, and callers see that value in place of an absent completion time.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime checkoutCompletedAt { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string number { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string notes { get; set; }
        /// <summary>
        /// Line items come as an array of Item1, while adjustments, payments and shipments are read
        /// into lists.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Item1[] items { get; set; }
        /// <summary>
        /// itemsTotal, adjustmentsTotal and total are plain ints read as sent, and nothing here
        /// recomputes total from the other two.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int itemsTotal { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Adjustment1> adjustments { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int adjustmentsTotal { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int total { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string state { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Customer customer { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Channel channel { get; set; }
        /// <summary>
        /// Both addresses use the Billingaddress type, so a shipping address also gets the empty
        /// taxIdentificationNumber that its constructor sets.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Billingaddress shippingAddress { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Billingaddress billingAddress { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Payment> payments { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Shipment> shipments { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string currencyCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string localeCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string checkoutState { get; set; }
        /// <summary>
        /// A missing or null value leaves this flag false.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool invoiceRequired { get; set; }
    }

    /// <summary>
    /// The buyer as embedded in an order. user holds the linked account, and _links holds the
    /// customer's own self href through _Links1 and Self1.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Customer
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string email { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string firstName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string lastName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public User user { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public _Links1 _links { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class User
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string username { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool enabled { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Self1 self { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string href { get; set; }
    }

    /// <summary>
    /// The sales channel of the order: its id and code, plus a self href held through _Links2 and
    /// Self2.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Channel
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public _Links2 _links { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links2
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Self2 self { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self2
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Billingaddress
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string firstName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string lastName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string phoneNumber { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string countryCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string provinceName { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string street { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string city { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string postcode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string taxIdentificationNumber { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string company { get; set; }

        /// <summary>
        /// Starts taxIdentificationNumber as an empty string. When the JSON omits it or sends null
        /// (which is skipped), it stays "" instead of null, and on write it is sent as "" rather
        /// than left out.
        /// </summary>
        public Billingaddress()
        {
            taxIdentificationNumber = string.Empty;
        }

    }

    /// <summary>
    /// One order line: quantity, prices and totals, per-unit entries, adjustments, and the ordered
    /// variant. The numbers are stored as received and not cross-checked.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Item1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int quantity { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int unitPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int total { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Unit> units { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int unitsTotal { get; set; }
        /// <summary>
        /// Because adjustments is an untyped object[], each entry arrives as whatever
        /// Newtonsoft.Json builds for an object target (for example a JObject for a JSON object),
        /// and its fields must be read by hand.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] adjustments { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int adjustmentsTotal { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Variant variant { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public _Links5 _links { get; set; }
    }

}
