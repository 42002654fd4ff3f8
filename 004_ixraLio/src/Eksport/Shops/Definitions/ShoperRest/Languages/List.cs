/*
 * Describes one page of shop languages, linking each locale to a currency and an order.
 */
using System.Collections.Generic;
using System.Reflection;
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Languages
{
    // Deserialize the JSON using List<T>
[System.Reflection.Obfuscation]
public class List
{
    /// <summary>
    /// A string, while pages and page are ints.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public string count { get; set; }
    [Obfuscation(Feature = "renaming")]
    public int pages { get; set; }
    [Obfuscation(Feature = "renaming")]
    public int page { get; set; }

    [Obfuscation(Feature = "renaming")]
    public List<Language> list { get; set; }
}
/// <summary>
/// Only lang_id is numeric; currency_id, active and order arrive as strings and must be parsed
/// before numeric use.
/// </summary>
[System.Reflection.Obfuscation]
public class Language
{
	public string locale { get; set; }
	public string currency_id { get; set; }
	public string active { get; set; }
	public string order { get; set; }
	public int lang_id { get; set; }
}
}
