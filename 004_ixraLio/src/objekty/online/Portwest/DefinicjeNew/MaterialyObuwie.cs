/*
 * Carries one footwear materials row as text, with the upper and the outsole each given a name
 * column and an info column. Every property is mapped to a header spelled like the property
 * itself.
 */
using CsvHelper.Configuration;
using System.Security;

namespace ixraLio.objekty.online.Portwest.DefinicjeNew
{
    public class MaterialyObuwie
    {
        public string Style { get; set; }
        public string ProductName { get; set; }
        public string Upper { get; set; }
        public string UpperInfo { get; set; }
        public string Reference { get; set; }
        public string Outsole { get; set; }
        public string OutsoleInfo { get; set; }
    }

    public sealed class MaterialyObuwieMap : ClassMap<MaterialyObuwie>
    {
        public MaterialyObuwieMap()
        {
            // Style is the column these rows share with the price-list and barcode records.
            Map(m => m.Style).Name("Style");
            Map(m => m.ProductName).Name("ProductName");
            Map(m => m.Upper).Name("Upper");
            Map(m => m.UpperInfo).Name("UpperInfo");
            Map(m => m.Reference).Name("Reference");
            Map(m => m.Outsole).Name("Outsole");
            Map(m => m.OutsoleInfo).Name("OutsoleInfo");
        }
    }
}
