namespace ixraLio.Eksport.Shops.Response.WooCommerce.Batch
{
    public class Update
    {
    }
}
