namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Order.CheckoutForms
{
    public class Address1
    {
    }

    public class Address3
    {
    }

    public class Checkoutform
    {
    }
}
