/*
 * Holds one materials row as a style, a product name and up to six numbered pairs of material and
 * info text. Each property is mapped by header name, so the number of pairs is fixed at six, and a
 * seventh pair of columns in a file would have no property to fill.
 */
using CsvHelper.Configuration;
using System.Security;

namespace ixraLio.objekty.online.Portwest.DefinicjeNew
{
    public class MaterialyPozostale
    {
        public string Style { get; set; }
        public string ProductName { get; set; }
        /// <summary>
        /// Material and info alternate in the header, Material1 then MaterialInfo1. The number on
        /// each property and on its header must stay aligned, or a material would be paired with
        /// another slot's info.
        /// </summary>
        public string Material1 { get; set; }
        public string MaterialInfo1 { get; set; }
        public string Material2 { get; set; }
        public string MaterialInfo2 { get; set; }
        public string Material3 { get; set; }
        public string MaterialInfo3 { get; set; }
        public string Material4 { get; set; }
        public string MaterialInfo4 { get; set; }
        public string Material5 { get; set; }
        public string MaterialInfo5 { get; set; }
        public string Material6 { get; set; }
        public string MaterialInfo6 { get; set; }
    }

    public sealed class MaterialyPozostaleMap : ClassMap<MaterialyPozostale>
    {
        public MaterialyPozostaleMap()
        {
            Map(m => m.Style).Name("Style");
            Map(m => m.ProductName).Name("ProductName");
            Map(m => m.Material1).Name("Material1");
            Map(m => m.MaterialInfo1).Name("MaterialInfo1");
            Map(m => m.Material2).Name("Material2");
            Map(m => m.MaterialInfo2).Name("MaterialInfo2");
            Map(m => m.Material3).Name("Material3");
            Map(m => m.MaterialInfo3).Name("MaterialInfo3");
            Map(m => m.Material4).Name("Material4");
            Map(m => m.MaterialInfo4).Name("MaterialInfo4");
            Map(m => m.Material5).Name("Material5");
            Map(m => m.MaterialInfo5).Name("MaterialInfo5");
            Map(m => m.Material6).Name("Material6");
            Map(m => m.MaterialInfo6).Name("MaterialInfo6");
        }
    }
}
