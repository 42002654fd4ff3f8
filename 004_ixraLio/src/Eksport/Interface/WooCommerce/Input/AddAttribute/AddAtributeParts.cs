/*
 * Declares a class with no members, so it carries no data.
 */
namespace ixraLio.Eksport.Interface.WooCommerce.Input.AddAttribute
{
    public class Product_Attribute
    {
    }
}
