/*
 * Describes one page of availability records. Each record carries its per-language names in a
 * dictionary of translation entries.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Availabilities
{
    // Deserialize the JSON using List<T>
[System.Reflection.Obfuscation]
public class List
{
	public int count { get; set; }
	public int pages { get; set; }
	public int page { get; set; }

	public List<Availability> list { get; set; }
}

/// <summary>
/// Keyed by the JSON object's property names in translations, so any number of languages fits
/// without new properties; from is nullable, so an absent or null value stays null.
/// </summary>
[System.Reflection.Obfuscation]
public class Availability
{
	public int availability_id { get; set; }
	public int can_buy { get; set; }
	public int notifier { get; set; }
	public string photo { get; set; }
	public int ranges { get; set; }
	public int? from { get; set; }
	public Dictionary<string, Translations> translations { get; set; }
}
/// <summary>
/// One language's entry; availability_id repeats the parent record's id.
/// </summary>
[System.Reflection.Obfuscation]
public class Translations
{
	public int translation_id { get; set; }
	public int lang_id { get; set; }
	public int availability_id { get; set; }
	public string name { get; set; }
}
}
