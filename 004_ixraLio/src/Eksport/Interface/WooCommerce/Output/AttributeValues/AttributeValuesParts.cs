namespace ixraLio.Eksport.Interface.WooCommerce.Output.AttributeValues
{
    public class AttributeValue
    {
    }
}
