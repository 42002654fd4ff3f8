namespace ixraLio.Eksport.Interface.Zamowienia.Request.Sellasist.NewOrder
{
    public class Additional_Fields
    {
    }

    public class Bill_Address
    {
    }

    public class Cart
    {
    }

    public class Pickup_Point
    {
    }

    public class Shipment_Address
    {
    }
}
