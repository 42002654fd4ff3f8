/*
 * CsvHelper record for the headerless stock file. ProductItemMap binds six properties to columns 0
 * to 5 by position, each reading one column of text, so Stan and Cena are parsed, if at all, by
 * the consumer.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.Sara.StanyCSV
{
    public class ProductItem
    {
        public string SymbolWariant { get; set; }
        public string Nazwa { get; set; }
        public string Stan { get; set; }
        public string EAN { get; set; }
        public string Cena { get; set; }
        public string SymbolGlowny { get; set; }


    }

    public sealed class ProductItemMap : ClassMap<ProductItem>
    {
        public ProductItemMap()
        {
            Map(m => m.SymbolWariant).Index(0, -1);
            Map(m => m.Nazwa).Index(1, -1);
            Map(m => m.Stan).Index(2, -1);
            Map(m => m.EAN).Index(3, -1);
            Map(m => m.Cena).Index(4, -1);
            Map(m => m.SymbolGlowny).Index(5, -1);
        }
    }
}
