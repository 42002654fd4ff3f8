namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductListPayload
{
    public class Rootobject
    {
    }
}
