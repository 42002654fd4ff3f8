/*
 * Declares two classes with no members, so they carry no data.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON.New
{
    public class Item
    {
    }

    public class Shipping
    {
    }
}
