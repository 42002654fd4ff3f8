/*
 * Wraps one WooCommerce Product under a product property.
 */
namespace ixraLio.Eksport.Shops.WooCommerce.Product
{
    [System.Reflection.Obfuscation]
    public class Output
    {
        public Product product { get; set; }
    }
}
