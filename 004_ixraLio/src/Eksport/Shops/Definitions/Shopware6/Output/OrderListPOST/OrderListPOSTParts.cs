namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Address
    {
    }

    public class Billingaddress
    {
    }

    public class Statemachinestate
    {
    }
}
