namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Payments
{
    public class Payment
    {
    }
}
