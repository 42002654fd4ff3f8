namespace ixraLio.Eksport.Interface.Produkt.Szukaj
{
    public class Configurable_Product_Options
    {
        public string attribute_id { get; set; }
        public string label { get; set; }
    }

    /// <summary>
    /// The stock of a product in a search answer; a missing qty reads as null.
    /// </summary>
    public class Stock_Item
    {
        public decimal? qty { get; set; }
    }
}
