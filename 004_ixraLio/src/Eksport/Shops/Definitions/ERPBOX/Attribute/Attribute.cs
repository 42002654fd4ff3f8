namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Attribute
{
    public class Attribute
    {
    }
}
