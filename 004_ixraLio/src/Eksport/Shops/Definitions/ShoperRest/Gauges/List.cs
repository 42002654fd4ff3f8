/*
 * Describes one page of gauge records whose names come nested under a single fixed locale
 * property.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Gauges
{
[System.Reflection.Obfuscation]
public class List
{
    public string count { get; set; }
    public int pages { get; set; }
    public int page { get; set; }
    public Gauge[] list { get; set; }
}

[System.Reflection.Obfuscation]
public class Gauge
{
    public int gauge_id { get; set; }
    public Translations translations { get; set; }
    public System.DateTime? updated_at { get; set; }
}
/// <summary>
/// Only pl_PL has a property, so names under any other locale key in the JSON have nowhere to land.
/// </summary>
[System.Reflection.Obfuscation]
public class Translations
{
    public Pl_PL pl_PL { get; set; }
}

/// <summary>
/// Every field is a string, even gauge_id, which is an int on Gauge itself.
/// </summary>
[System.Reflection.Obfuscation]
public class Pl_PL
{
    public string translation_id { get; set; }
    public string gauge_id { get; set; }
    public string name { get; set; }
    public string lang_id { get; set; }
}
}
