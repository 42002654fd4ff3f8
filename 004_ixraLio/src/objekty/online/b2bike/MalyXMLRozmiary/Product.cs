/*
 * Plain holder for a product's net price, quantity, symbol and barcode, all kept as strings.
 */
namespace ixraLio.objekty.online.b2bike.MalyXMLRozmiary
{
    public class Product
    {
        public string cenaNetto { get; set; }

        public string ilosc { get; set; }

        public string symbol { get; set; }

        public string kodKreskowy { get; set; }
    }
}
