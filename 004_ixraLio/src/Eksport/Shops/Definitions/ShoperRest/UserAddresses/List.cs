/*
 * Describes one page of a user's address book entries. Every UserAddress property uses Newtonsoft
 * NullValueHandling.Ignore, so an address built in code and serialized sends only the fields that
 * were set, and JSON nulls are skipped on read. Numeric ids are nullable ints, so unset stays
 * distinct from zero.
 */
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.UserAddresses
{
[System.Reflection.Obfuscation]
public class List
{
    /// <summary>
    /// A string here, while pages and page are ints; parse it before comparing counts.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public string count { get; set; }
    [Obfuscation(Feature = "renaming")]
    public int pages { get; set; }
    [Obfuscation(Feature = "renaming")]
    public int page { get; set; }

    /// <summary>
    /// A generic List, so entries can be added or removed after deserialization.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public List<UserAddress> list { get; set; }
}

/// <summary>
/// Ids and shipping_default are nullable so an object built for sending can leave them unset; with
/// nulls ignored they then vanish from the JSON instead of being sent as 0.
/// </summary>
[System.Reflection.Obfuscation]
public class UserAddress
{
    /// <summary>
    /// Nullable: left null it is omitted on write, and zero is never sent unless assigned.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public int? address_book_id { get; set; }
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public int? user_id { get; set; }
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string address_name { get; set; }
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string company_name { get; set; }
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string pesel { get; set; }
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string firstname { get; set; }
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string lastname { get; set; }
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string street_1 { get; set; }
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string street_2 { get; set; }
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string city { get; set; }
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string zip_code { get; set; }
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string state { get; set; }
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string country { get; set; }
    /// <summary>
    /// default is a C# keyword, so the JSON key default maps to _default through PropertyName; it
    /// is a string while shipping_default is a nullable int.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(PropertyName = "default", NullValueHandling = NullValueHandling.Ignore)]
    public string _default { get; set; }
    /// <summary>
    /// Nullable int, so an unset value is omitted rather than sent as 0.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public int? shipping_default { get; set; }
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string phone { get; set; }
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string sortkey { get; set; }
    /// <summary>
    /// A string, kept separately from country, which is also a string.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string country_code { get; set; }
    [Obfuscation(Feature = "renaming")]
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string tax_identification_number { get; set; }
}
}
