/*
 * Describes one page of delivery times. Each delivery has a day count and per-language names kept
 * in a dictionary.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Deliveries
{
    // Deserialize the JSON using List<T>
[System.Reflection.Obfuscation]
public class List
{
	public int count { get; set; }
	public int pages { get; set; }
	public int page { get; set; }

	public List<Delivery> list { get; set; }
}

[System.Reflection.Obfuscation]
public class Delivery
{
	public int delivery_id { get; set; }
	/// <summary>
	/// A decimal, so fractional day counts deserialize without rounding.
	/// </summary>
	public decimal days { get; set; }
	/// <summary>
	/// Keys are the JSON object's property names, so languages can be added without changing this
	/// type.
	/// </summary>
	public Dictionary<string, Translations> translations { get; set; }
}
[System.Reflection.Obfuscation]
public class Translations
{
	public int translation_id { get; set; }
	public int lang_id { get; set; }
	public int delivery_id { get; set; }
	public string name { get; set; }
}
}
