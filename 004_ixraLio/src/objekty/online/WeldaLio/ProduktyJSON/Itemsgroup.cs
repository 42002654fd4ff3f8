/*
 * Wraps one group path string from a product record's ItemsGroups array.
 */
namespace ixraLio.objekty.online.WeldaLio.ProduktyJSON
{
    public class Itemsgroup
    {
        public string ItemsGroupPath { get; set; }
    }
}
