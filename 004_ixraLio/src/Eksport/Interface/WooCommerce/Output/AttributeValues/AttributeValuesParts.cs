/*
 * Holds one attribute value as an id with its name.
 */
namespace ixraLio.Eksport.Interface.WooCommerce.Output.AttributeValues
{
    public class AttributeValue
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
