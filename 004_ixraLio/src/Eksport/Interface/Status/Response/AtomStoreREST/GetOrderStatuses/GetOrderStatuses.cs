/*
 * AtomStore REST reply listing order statuses: a status string, a total and id/name pairs.
 */
namespace ixraLio.Eksport.Interface.Status.Response.AtomStoreREST.GetOrderStatuses
{
    public class GetOrderStatuses
    {
        public string status { get; set; }
        public int total { get; set; }
        public Order_Statuses[] order_statuses { get; set; }
    }

    public class Order_Statuses
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
