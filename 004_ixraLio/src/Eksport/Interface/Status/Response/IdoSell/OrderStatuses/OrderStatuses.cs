/*
 * IdoSell order statuses: the id, an untyped parentId and the panel name of each.
 */
namespace ixraLio.Eksport.Interface.Status.Response.IdoSell.OrderStatuses
{
    public class OrderStatuses
    {
        public Status[] statuses { get; set; }
    }

    public class Status
    {
        public int id { get; set; }
        public object parentId { get; set; }
        public string panelName { get; set; }
    }
}
