/*
 * Declares four classes with no members, so instances carry no data.
 */
namespace ixraLio.Eksport.Interface.WooCommerce.V31
{
    public class Attribute1
    {
    }

    public class Dimensions1
    {
    }

    public class Image1
    {
    }

    public class Product
    {
    }
}
