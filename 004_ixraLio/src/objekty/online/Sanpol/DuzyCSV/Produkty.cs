/*
 * CsvHelper record for the headerless product CSV. ProduktyMap binds each property to a fixed
 * column, 0 to 4, and an end index of -1 means each reads a single column, kept as text.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Sanpol.DuzyCSV
{
    public class Produkty
    {
        public string ean { get; set; }
        public string symbol { get; set; }
        public string name { get; set; }
        public string stock { get; set; }
        public string producent { get; set; }
    }

    public sealed class ProduktyMap : ClassMap<Produkty>
    {
        public ProduktyMap()
        {
            Map(m => m.ean).Index(0,-1);
            Map(m => m.symbol).Index(1,-1);
            Map(m => m.name).Index(2,-1);
            Map(m => m.stock).Index(3,-1);
            Map(m => m.producent).Index(4, -1);
        }
    }
}
