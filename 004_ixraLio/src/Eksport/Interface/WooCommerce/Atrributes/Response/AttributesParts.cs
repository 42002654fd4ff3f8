namespace ixraLio.Eksport.Interface.WooCommerce.Atrributes.Response
{
    public class Attributes
    {
    }

    public class Update
    {
    }
}
