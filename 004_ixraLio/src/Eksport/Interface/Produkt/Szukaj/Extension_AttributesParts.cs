namespace ixraLio.Eksport.Interface.Produkt.Szukaj
{
    public class Configurable_Product_Options
    {
        public string attribute_id { get; set; }
        public string label { get; set; }
    }

    public class Stock_Item
    {
    }
}
