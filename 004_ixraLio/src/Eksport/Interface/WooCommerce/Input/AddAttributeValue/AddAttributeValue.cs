/*
 * Serializes to a JSON object holding a single key, name.
 */
namespace ixraLio.Eksport.Interface.WooCommerce.Input.AddAttributeValue
{
    public class AddAttributeValue
    {
        public string name { get; set; }
    }
}
