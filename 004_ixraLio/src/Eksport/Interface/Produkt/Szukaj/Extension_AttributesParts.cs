namespace ixraLio.Eksport.Interface.Produkt.Szukaj
{
    public class Configurable_Product_Options
    {
    }

    public class Stock_Item
    {
    }
}
