/*
 * Warehouse list under data, with every numeric member nullable, so an absent value stays null
 * instead of reading as 0. Flags such as _default and allow_order_zero_product are int?, not bool.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.Warehouses
{
    public class Warehouses
    {
        public Warehouse[] data { get; set; }
    }

    public class Warehouse
    {
        public int? warehouse_id { get; set; }
        public int? position { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string description_inaccessibility { get; set; }
        public int? allow_order_zero_product { get; set; }
        public int? _default { get; set; }
        public int? auto_hide_zero_product { get; set; }
        public int? delivery_time_day { get; set; }
        public string delivery_time_text { get; set; }
    }
}
