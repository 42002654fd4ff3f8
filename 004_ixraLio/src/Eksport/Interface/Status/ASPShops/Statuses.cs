/*
 * ASPShops list of order statuses: a success flag, a message and id/name pairs in data.
 */
namespace ixraLio.Eksport.Interface.Status.ASPShops
{
    public class Statuses
    {
        public bool success { get; set; }
        public string msg { get; set; }
        public Datum[] data { get; set; }
    }

    public class Datum
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
