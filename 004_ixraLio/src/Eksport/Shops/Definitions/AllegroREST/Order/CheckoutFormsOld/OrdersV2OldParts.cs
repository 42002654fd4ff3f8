/*
 * Declares three classes with no members; JSON read into them keeps no data.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Order.CheckoutFormsOld
{
    public class Address
    {
    }

    public class Checkoutform
    {
    }

    public class PickupPoint
    {
    }
}
