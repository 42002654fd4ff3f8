namespace ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON
{
    public class Item
    {
    }

    public class Shipping
    {
    }
}
