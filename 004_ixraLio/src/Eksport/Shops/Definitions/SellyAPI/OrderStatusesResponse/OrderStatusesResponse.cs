/*
 * Shapes the status-list reply: a status code, metadata with method names, and Status entries,
 * each giving an id, a name and a position.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderStatusesResponse
{
    public class Statuses
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public Status[] data { get; set; }
    }

    public class __Metadata
    {
        public string[] methods { get; set; }
    }

    public class Status
    {
        public int status_id { get; set; }
        public string name { get; set; }
        public int position { get; set; }
    }
}
