/*
 * Shape of the order-placing response: data.checkoutCartOrder returns order_id and increment_id,
 * both as strings, plus the ordered items. Each item repeats the order increment id and gives its
 * name, its sku and qty_ordered as an int.
 */
namespace ixraLio.objekty.online.Tim.Response.Order
{
    [System.Reflection.Obfuscation]
    public class Add
    {
        public Data data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Data
    {
        public Checkoutcartorder checkoutCartOrder { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Checkoutcartorder
    {
        public string order_id { get; set; }
        public string increment_id { get; set; }
        public Item[] items { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Item
    {
        public string order_increment_id { get; set; }
        public string name { get; set; }
        public string sku { get; set; }
        public int qty_ordered { get; set; }
    }
}
