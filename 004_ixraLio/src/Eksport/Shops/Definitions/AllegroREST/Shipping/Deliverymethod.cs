namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Shipping
{
    /// <summary>
    /// A delivery method of Allegro (GET sale/delivery-methods): its id and name. RadForm1_cs
    /// reads the answer into it and uses nothing of it.
    /// </summary>
    public class Deliverymethod
    {
        public string id { get; set; }
        public string name { get; set; }
    }
}
