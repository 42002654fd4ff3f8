/*
 * Holds one page of order products as an array alongside count, pages and current page.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.OrderProducts
{
[System.Reflection.Obfuscation]
public class List
{
    public int count { get; set; }
    public int pages { get; set; }
    public int page { get; set; }

    public OrderProduct[] list { get; set; }
}
}
