namespace ixraLio.Eksport.Interface.Produkt.Szukaj
{
    public class Item
    {
    }
}
