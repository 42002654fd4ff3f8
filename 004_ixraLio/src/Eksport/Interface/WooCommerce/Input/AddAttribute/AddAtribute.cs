/*
 * Wraps a single value so it serializes under the product_attribute key.
 */
namespace ixraLio.Eksport.Interface.WooCommerce.Input.AddAttribute
{
    public class AddAtribute
    {
        public Product_Attribute product_attribute { get; set; }
    }
}
