/*
 * Carries one page of attributes in a paging envelope and defines the option records that belong
 * to attributes.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Attributes
{
    // Deserialize the JSON using List<T>
[System.Reflection.Obfuscation]
public class List
{
    public int count { get; set; }
    public int pages { get; set; }
    public int page { get; set; }

    public List<Attribute> list { get; set; }
}

/// <summary>
/// One selectable value of an attribute; attribute_id points back to the owning attribute by id.
/// </summary>
[System.Reflection.Obfuscation]
public class Option
{
    public int option_id { get; set; }
    public int attribute_id { get; set; }
    public string value { get; set; }
    public int order { get; set; }
}
}
