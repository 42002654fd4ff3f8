namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.SaleChannels
{
    public class Platform
    {
    }

    public class Rootobject
    {
    }
}
