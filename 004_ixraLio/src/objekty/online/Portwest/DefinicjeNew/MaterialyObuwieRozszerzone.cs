/*
 * Extends the footwear materials row with lining, midsole and toe-cap pairs and keeps the first
 * seven columns the same as MaterialyObuwie. The two types share no base class, so a change to the
 * shared columns has to be made in both. The added columns use headers with spaces, which differ
 * from the property names.
 */
using CsvHelper.Configuration;
using System.Security;

namespace ixraLio.objekty.online.Portwest.DefinicjeNew
{
    public class MaterialyObuwieRozszerzone
    {
        public string Style { get; set; }
        public string ProductName { get; set; }
        public string Upper { get; set; }
        public string UpperInfo { get; set; }
        public string Reference { get; set; }
        public string Outsole { get; set; }
        public string OutsoleInfo { get; set; }
        public string BaseLining { get; set; }
        public string BaseLiningInfo { get; set; }
        public string BaseMidsole { get; set; }
        public string BaseMidsoleInfo { get; set; }
        public string BaseToeCap { get; set; }
        public string BaseToeCapInfo { get; set; }
    }

    public sealed class MaterialyObuwieRozszerzoneMap : ClassMap<MaterialyObuwieRozszerzone>
    {
        public MaterialyObuwieRozszerzoneMap()
        {
            Map(m => m.Style).Name("Style");
            Map(m => m.ProductName).Name("ProductName");
            Map(m => m.Upper).Name("Upper");
            Map(m => m.UpperInfo).Name("UpperInfo");
            Map(m => m.Reference).Name("Reference");
            Map(m => m.Outsole).Name("Outsole");
            Map(m => m.OutsoleInfo).Name("OutsoleInfo");
            // From here on the header names contain spaces and a "Base" prefix, so they cannot be
            // derived from the property names and must match the file exactly.
            Map(m => m.BaseLining).Name("Base Lining");
            Map(m => m.BaseLiningInfo).Name("Base Lining Info");
            Map(m => m.BaseMidsole).Name("Base Midsole");
            Map(m => m.BaseMidsoleInfo).Name("Base Midsole Info");
            Map(m => m.BaseToeCap).Name("Base Toe Cap");
            Map(m => m.BaseToeCapInfo).Name("Base Toe Cap Info");
        }
    }
}
