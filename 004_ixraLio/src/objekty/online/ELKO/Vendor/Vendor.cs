/*
 * Vendor list where each entry carries a name, a code, an edit flag and a type string.
 */
namespace ixraLio.objekty.online.ELKO.Vendor
{
    public class Rootobject
    {
        public Vendors[] Vendor { get; set; }
    }
    public class Vendors
    {
        public string name { get; set; }
        public string code { get; set; }
        public bool canEdit { get; set; }
        public string type { get; set; }
    }
}
