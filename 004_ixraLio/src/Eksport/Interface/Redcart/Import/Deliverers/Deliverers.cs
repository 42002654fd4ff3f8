/*
 * Shape of a deliverers listing: a count plus an array of Deliverer entries, each with id, name
 * and href.
 */
namespace ixraLio.Eksport.Interface.Redcart.Import.Deliverers
{
    public class Rootobject
    {
        public int count { get; set; }
        public Deliverer[] deliverers { get; set; }
    }

    public class Deliverer
    {
        public string id { get; set; }
        public string name { get; set; }
        public string href { get; set; }
    }
}
