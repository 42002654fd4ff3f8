/*
 * Describes one page of shop users. The additional_fields type is aliased from the Orders
 * namespace, so users and orders share one definition. Every User property uses Newtonsoft
 * NullValueHandling.Ignore: serializing sends only properties that were set, and JSON nulls are
 * skipped on read, so a User can carry a partial update. Numeric fields are nullable ints.
 */
using System.Collections.Generic;
using System.Reflection;
using Additional_Fields = ixraLio.Eksport.Shops.Definitions.ShoperRest.Orders.Additional_Fields;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Users
{
[System.Reflection.Obfuscation]
public class List
{
    /// <summary>
    /// A string here while pages and page are ints; parse it before numeric comparison.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public string count { get; set; }
    [Obfuscation(Feature = "renaming")]
    public int pages { get; set; }
    [Obfuscation(Feature = "renaming")]
    public int page { get; set; }

    [Obfuscation(Feature = "renaming")]
    public List<User> list { get; set; }
}

/// <summary>
/// Mixes nullable ints (user_id, verify_email, active) with strings for dates, ids and flags, so
/// date_add, lastvisit, group_id and lang_id need parsing before date or numeric use.
/// </summary>
[System.Reflection.Obfuscation]
public class User
{
    /// <summary>
    /// Nullable so a new user object can leave it unset; it is then omitted from the JSON instead
    /// of sent as 0.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int? user_id { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string login { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string date_add { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string lastvisit { get; set; }
    /// <summary>
    /// Nullable int flag; null means not set and is omitted on write.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int? verify_email { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string origin { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string registered { get; set; }
    /// <summary>
    /// A list of object, so group entries keep whatever JSON shape arrives; Newtonsoft yields
    /// JObject or primitive values that callers must inspect.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public List<object> groups { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string group_id { get; set; }
    /// <summary>
    /// Uses the order's additional field type through the alias, so changing that type also changes
    /// how user fields deserialize.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public List<Additional_Fields> additional_fields { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string firstname { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string lastname { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string email { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string discount { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string newsletter { get; set; }
    /// <summary>
    /// Nullable int, so an unset value is omitted rather than sent as 0.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public int? active { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string lang_id { get; set; }
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string comment { get; set; }
    /// <summary>
    /// Left null, no password key is written when a User is serialized, since nulls are ignored.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public string password { get; set; }
}
}
