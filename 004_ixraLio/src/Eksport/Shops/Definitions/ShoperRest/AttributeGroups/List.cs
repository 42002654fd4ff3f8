/*
 * Holds one page of attribute groups: total count, number of pages, current page and that page's
 * items.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.AttributeGroups
{
[System.Reflection.Obfuscation]
public class List
{
    public int count { get; set; }
    public int pages { get; set; }
    public int page { get; set; }

    public List<AttributeGroup> list { get; set; }
}
}
