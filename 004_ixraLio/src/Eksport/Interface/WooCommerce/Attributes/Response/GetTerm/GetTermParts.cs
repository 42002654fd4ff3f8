namespace ixraLio.Eksport.Interface.WooCommerce.Attributes.Response.GetTerm
{
    public class Class1
    {
    }
}
