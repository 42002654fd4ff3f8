/*
 * Describes an order body: comments, an address and positions that pair a quantity with a numeric
 * product id and a catalog index.
 */
namespace ixraLio.DropShipping.Dystrybutorzy.Orders.Cylazo
{
    public class Rootobject
    {
        public string comments { get; set; }

        public Address address { get; set; }

        public Position[] positions { get; set; }
    }

    public class Position
    {
        public int quantity { get; set; }
        public int idProduct { get; set; }
        public string indexCatalog { get; set; }
    }
}
