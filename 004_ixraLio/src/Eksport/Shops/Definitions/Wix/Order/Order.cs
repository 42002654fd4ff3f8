/*
 * Two request shapes: Rootobject nests a status filter holding one string in ne, and OrderSearch
 * pairs a createdDate filter string with an array of Sort entries, each naming a field and an
 * order.
 */
namespace ixraLio.Eksport.Shops.Definitions.Wix.Order
{
    public class Rootobject
    {
        public Filter filter { get; set; }
    }

    public class Filter
    {
        public Status status { get; set; }
    }

    public class Status
    {
        public string ne { get; set; }
    }

    public class OrderSearch
    {
        public Filtr filter { get; set; }
        public Sort[] sort { get; set; }
    }

    public class Filtr
    {
        public string createdDate { get; set; }
    }

    public class Sort
    {
        public string fieldName { get; set; }
        public string order { get; set; }
    }
}
