namespace ixraLio.DropShipping.Dystrybutorzy.Orders.GardeRel
{
    /// <summary>
    /// Adres dostawy zapisany w B2B Garderel; zamówienie wskazuje go przez deliveryAddressId.
    /// </summary>
    public class DeliveryAddress
    {
        public int id { get; set; }
    }
}
