namespace ixraLio.Eksport.Shops.Definitions.Linnworks.GetOrder
{
    public class Address
    {
    }

    public class Billingaddress
    {
    }

    public class Generalinfo
    {
    }

    public class Shippinginfo
    {
    }

    public class Totalsinfo
    {
    }
}
