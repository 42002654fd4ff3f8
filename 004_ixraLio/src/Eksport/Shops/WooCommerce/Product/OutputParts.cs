/*
 * Declares Product as an empty class; its instances carry no values.
 */
namespace ixraLio.Eksport.Shops.WooCommerce.Product
{
    public class Product
    {
    }
}
