/*
 * Holds one barcode and dimensions row as text and gives CsvHelper two maps for two header layouts
 * of the same data. The Essential map reads the commodity and GTIN columns from underscored
 * headers. The Base map reads a spaced commodity header and leaves GtinCode unmapped. The
 * connector refers to each map by its class name as a string, so renaming a map breaks that link.
 */
using CsvHelper.Configuration;
using System.Security;

namespace ixraLio.objekty.online.Portwest.DefinicjeNew
{
    public class KodyKreskowe
    {
        public string Style { get; set; }
        public string Item { get; set; }
        public string Length { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public string WeightKg { get; set; }
        public string EAN13 { get; set; }
        public string DUN14 { get; set; }
        public string CommodityCode { get; set; }
        public string GtinCode { get; set; }
    }

    public sealed class KodyKreskoweEssentialMap : ClassMap<KodyKreskowe>
    {
        public KodyKreskoweEssentialMap()
        {
            Map(m => m.Style).Name("Style");
            Map(m => m.Item).Name("Item");
            Map(m => m.Length).Name("Length");
            Map(m => m.Width).Name("Width");
            Map(m => m.Height).Name("Height");
            // The unit sits in parentheses in the header, so the name must match exactly, brackets
            // included.
            Map(m => m.WeightKg).Name("Weight(Kg)");
            Map(m => m.EAN13).Name("EAN13");
            Map(m => m.DUN14).Name("DUN14");
            Map(m => m.CommodityCode).Name("Commodity_Code");
            Map(m => m.GtinCode).Name("GTIN_Code");
        }
    }

    public sealed class KodyKreskoweBaseMap : ClassMap<KodyKreskowe>
    {
        public KodyKreskoweBaseMap()
        {
            Map(m => m.Style).Name("Style");
            Map(m => m.Item).Name("Item");
            Map(m => m.Length).Name("Length");
            Map(m => m.Width).Name("Width");
            Map(m => m.Height).Name("Height");
            Map(m => m.WeightKg).Name("Weight(Kg)");
            Map(m => m.EAN13).Name("EAN13");
            Map(m => m.DUN14).Name("DUN14");
            // Here the header has a space, where the Essential map uses an underscore, and
            // GtinCode has no mapping in this layout.
            Map(m => m.CommodityCode).Name("Commodity Code");
        }
    }
}
