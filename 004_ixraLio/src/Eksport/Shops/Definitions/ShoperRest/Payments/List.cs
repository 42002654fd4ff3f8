/*
 * Holds one page of payments and the per-locale translation wrapper for them.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Payments
{
    // Deserialize the JSON using List<T>
[System.Reflection.Obfuscation]
public class List
{
    public int count { get; set; }
    public int pages { get; set; }
    public int page { get; set; }

    public List<Payment> list { get; set; }
}
/// <summary>
/// en_US reuses the Pl_PL type, so both locales share one entry shape.
/// </summary>
[System.Reflection.Obfuscation]

public class Translations
{
	public Pl_PL pl_PL { get; set; }
	public Pl_PL en_US { get; set; }
}
}
