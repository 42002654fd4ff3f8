/*
 * Holds one page of currencies, each with its exchange rate, flags and ordering.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Currencies
{
    // Deserialize the JSON using List<T>
[System.Reflection.Obfuscation]
public class List
{
	/// <summary>
	/// Declared as string here, unlike the int count in most sibling envelopes, so code that
	/// compares it numerically must parse it first.
	/// </summary>
	public string count { get; set; }
	public int pages { get; set; }
	public int page { get; set; }

	public List<Currency> list { get; set; }
}
[System.Reflection.Obfuscation]
public class Currency
{
    public int currency_id { get; set; }
    public string name { get; set; }
    /// <summary>
    /// A float keeps about seven significant digits, so long rates lose precision.
    /// </summary>
    public float rate { get; set; }
    public int active { get; set; }
    public int order { get; set; }
    public int _default { get; set; }
    public float rate_sync { get; set; }
    public string rate_date { get; set; }
}
}
