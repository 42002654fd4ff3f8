/*
 * Describes one page of warehouses in an envelope whose count is a string and whose items are an
 * array. Every Warehouse property uses Newtonsoft NullValueHandling.Ignore: when an instance is
 * serialized, properties still null are left out of the JSON, and JSON nulls are skipped on read.
 * Many fields are typed object so any JSON value type fits.
 */
using System.Reflection;
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Warehouses
{
[System.Reflection.Obfuscation]
public class List
{
    /// <summary>
    /// A string, unlike the int pages and page next to it, so parse it before arithmetic.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public string count { get; set; }
    [Obfuscation(Feature = "renaming")]
    public int pages { get; set; }
    [Obfuscation(Feature = "renaming")]
    public int page { get; set; }
    /// <summary>
    /// A fixed-size array; Newtonsoft builds it from the JSON array, so adding items later means
    /// building a new array.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public Warehouse[] list { get; set; }
}

/// <summary>
/// Loosely typed so both reading and building partial payloads work: a new Warehouse sent with only
/// some properties set emits just those keys, because every property skips nulls.
/// </summary>
[System.Reflection.Obfuscation]
public class Warehouse
{
    /// <summary>
    /// Typed object, so a numeric id and a quoted id both deserialize; Newtonsoft yields a long or
    /// a string for primitive values, and callers must handle either.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public object warehouse_id { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string name { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string short_name { get; set; }

    /// <summary>
    /// default is a C# keyword, so the property is named _default and PropertyName maps it to the
    /// JSON key default for reading and writing.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(PropertyName = "default", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public object _default { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string city { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string postcode { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string street1 { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string street2 { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string state { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string country { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string country_code { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string phone { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string email { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string company_name { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string tax_id { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string personal_pickup_additional_informations { get; set; }
    /// <summary>
    /// Typed object like visible and the other flags below, so numeric, string or boolean JSON
    /// values are all accepted as-is and must be checked at runtime.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public object active { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public object visible { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public object shipments_to_customer { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public object fulfilment { get; set; }
    /// <summary>
    /// Price and time for stock relocation stay object here, so their units and numeric type are
    /// whatever the JSON supplies.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public object stock_relocation_price { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public object stock_relocation_time { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public object accepts_returns { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public object online { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public object order { get; set; }
    /// <summary>
    /// An int array of ids; left null, the key is omitted on serialization rather than sent as an
    /// empty array.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int[] shippings { get; set; }
}
}
