namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Delivery
{
    public class Deliveries
    {
    }
}
