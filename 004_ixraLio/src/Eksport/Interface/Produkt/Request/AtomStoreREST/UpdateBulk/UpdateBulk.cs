/*
 * Defines the JSON body for a bulk product update, serialized with Newtonsoft.Json: UpdateBulk
 * wraps an array of Class1 items, each describing one product through flags, units, multilingual
 * texts, SEO data, price, images, categories and external links. Almost every Class1 member is
 * nullable and skipped when null, so an item can carry an identifier plus just the fields to
 * change. Several nested classes instead hold non-nullable bool or int members or lack the
 * null-skipping marking, and those are always written, so setting a parent object pulls them into
 * the JSON with defaults such as false, 0 or null. The types here share names with the AddVariant
 * namespace but are separate and differ in shape.
 */
using System;
using System.Text.Json;


using Newtonsoft.Json;
using System.Runtime.Serialization.Json;
using static System.Net.Mime.MediaTypeNames;

namespace ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk
{
    /// <summary>
    /// Property1 has no JsonProperty name, so with default Newtonsoft settings the body is an
    /// object {"Property1":[...]} rather than a bare array, and an unset array is written as
    /// "Property1": null.
    /// </summary>
    public class UpdateBulk
    {
        public Class1[] Property1 { get; set; }
    }

    /// <summary>
    /// code and id are both optional, so an item carries whichever identifier the caller sets
    /// alongside the fields being changed.
    /// </summary>
    public class Class1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? active { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? trash { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? priority { get; set; }
        /// <summary>
        /// new is a C# keyword, so the property is named _new and mapped back to the JSON key
        /// "new".
        /// </summary>
        [JsonProperty("new", NullValueHandling = NullValueHandling.Ignore)]
        public bool? _new { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? recommended { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? bestseller { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? weight { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? only_gratis { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? only_suppliers { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? login_request { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? in_search { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? in_categories { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? wholesale_request { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? no_wholesale { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? only_kit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string unit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string item_unit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? items_per_package { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? min_order { get; set; }
        /// <summary>
        /// max_order is typed object while min_order is int?, so max_order's JSON form follows the
        /// runtime value assigned, for example a number or a string.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object max_order { get; set; }
        /// <summary>
        /// This list and payment_method_exclusions hold elements whose int members are always
        /// written; an empty array serializes as [] and is kept, whereas null drops the key.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Shipping_Method_Individuals[] shipping_method_individuals { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Payment_Method_Exclusions[] payment_method_exclusions { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Name name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Description description { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Seo seo { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Availability availability { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Producer producer { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Tags tags { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Category[] categories { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Attribute[] attributes { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Price price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Image[] images { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] attachments { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Combinations combinations { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? kit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] related { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public External1[] externals { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Service service { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] services { get; set; }
    }

    public class Name
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string deu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string eng { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string slv { get; set; }
    }

    /// <summary>
    /// Name, Description and Alias share the same four language keys, while Title, Keywords and
    /// Description1 under Seo hold only eng and pol.
    /// </summary>
    public class Description
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string deu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string eng { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string slv { get; set; }
    }

    public class Seo
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Alias alias { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Title title { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Keywords keywords { get; set; }
        /// <summary>
        /// Uses Description1 rather than Description, so SEO descriptions accept only eng and pol.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Description1 description { get; set; }
    }

    public class Alias
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string deu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string eng { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string slv { get; set; }
    }

    public class Title
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string eng { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
    }

    public class Keywords
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string eng { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
    }

    public class Description1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string eng { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
    }

    /// <summary>
    /// Neither stock nor Stock.modified skips nulls, so an Availability with no stock writes
    /// "stock": null, and an empty Stock writes "modified": null.
    /// </summary>
    public class Availability
    {
        public Stock stock { get; set; }
    }

    public class Stock
    {
        public string modified { get; set; }
    }


    public class Producer
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    /// <summary>
    /// pol is an array of Pol entries with no null-skipping, so a Tags object with no array set
    /// writes "pol": null; Pol.id is a string here while other ids in this file are ints.
    /// </summary>
    public class Tags
    {
        public Pol[] pol { get; set; }
    }

    public class Pol
    {
        public string id { get; set; }
        public string tag { get; set; }
    }

    /// <summary>
    /// Groups six optional price branches; price and default map to Price1 and Default, and default
    /// is a C# keyword, hence the _default property mapped to the JSON key "default".
    /// </summary>
    public class Price
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Price1 price { get; set; }
        [JsonProperty("default", NullValueHandling = NullValueHandling.Ignore)]
        public Default _default { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Special special { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Suggested suggested { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Tax tax { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Loyalty loyalty { get; set; }
    }

    public class Price1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    public class Default
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    /// <summary>
    /// no_return is a plain bool, so the null-skipping marking never takes effect: a Special with
    /// only netto set still carries "no_return": false.
    /// </summary>
    public class Special
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool no_return { get; set; }
    }

    public class Suggested
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    /// <summary>
    /// excluded and released are plain bools, so any Tax written to JSON includes both, false when
    /// unassigned, alongside rate when it is set.
    /// </summary>
    public class Tax
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? rate { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool excluded { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool released { get; set; }
    }

    /// <summary>
    /// Both point counts are ints with no attributes, so a Loyalty always writes both, 0 when
    /// unassigned.
    /// </summary>
    public class Loyalty
    {
        public int points_price { get; set; }
        public int points_addition { get; set; }
    }

    /// <summary>
    /// Wraps the External list used for combinations; External here matches the shape of the
    /// AddProducer External but is a distinct class in this namespace.
    /// </summary>
    public class Combinations
    {
        public External[] externals { get; set; }
    }

    public class External
    {
        public string module { get; set; }
        public string external_id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// id and code are object-typed with no null-skipping, so a Service writes both keys, null when
    /// unset and otherwise in the form of the runtime value.
    /// </summary>
    public class Service
    {
        public object id { get; set; }
        public object code { get; set; }
    }

    /// <summary>
    /// All four members are ints, so every element writes all of them, 0 when unassigned.
    /// </summary>
    public class Shipping_Method_Individuals
    {
        public int shipping_method_id { get; set; }
        public int price { get; set; }
        public int gratis { get; set; }
        public int exclusion { get; set; }
    }

    public class Payment_Method_Exclusions
    {
        public int payment_method_id { get; set; }
    }

    /// <summary>
    /// Identifies a category by int id only; an element with no id assigned is sent with id 0.
    /// </summary>
    public class Category
    {
        public int id { get; set; }
    }

}
