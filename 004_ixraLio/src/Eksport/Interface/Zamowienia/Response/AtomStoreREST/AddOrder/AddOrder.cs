namespace ixraLio.Eksport.Interface.Zamowienia.Response.AtomStoreREST.AddOrder
{
    /// <summary>
    /// Answer of orders/create: status "created" and the new order with its id.
    /// </summary>
    public class AddOrder
    {
        public string status { get; set; }
        public CreatedOrder order { get; set; }
    }

    public class CreatedOrder
    {
        public int id { get; set; }
    }
}
