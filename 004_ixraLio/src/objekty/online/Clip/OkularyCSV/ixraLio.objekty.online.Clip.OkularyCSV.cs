/*
 * Describes one product record as string properties, and the CsvHelper class map ties each
 * property to a header name used when reading or writing CSV. ItemMap has to be registered with
 * the CsvHelper context for the header names and ignores below to take effect. Without it,
 * CsvHelper matches headers to property names instead.
 */
namespace ixraLio.objekty.online.Clip.OkularyCSV
{
    using CsvHelper;
    using CsvHelper.Configuration;

    public class Item
    {
        public string category { get; set; }
        public string name { get; set; }
        public string brand { get; set; }
        public string gender { get; set; }
        public string sku { get; set; }
        public string ean { get; set; }
        public string modell { get; set; }
        public string uvp { get; set; }
        public string price { get; set; }
        public string special_price { get; set; }
        public string qty { get; set; }
        public string image { get; set; }
        public string rahmenmaterial { get; set; }
        public string rahmenfarbe { get; set; }
        public string glasfarbe { get; set; }
        public string gehausebreiteschutz_in_mm { get; set; }
        public string grosse_in_mm { get; set; }
        public string glasbreite { get; set; }
        public string stegbreite { get; set; }
        public string bugellange { get; set; }
        public string funktionen { get; set; }
        public string lieferumfang { get; set; }
    }
    public sealed class ItemMap : ClassMap<Item>
    {
        /// <summary>
        /// Each Map call binds one property to one header. Because most headers are given as
        /// literal strings, renaming a property leaves reading intact, while changing a header
        /// string does not.
        /// </summary>
        public ItemMap()
        {   
            Map(m => m.category).Name("category");
            Map(m => m.name).Name("name");
            Map(m => m.brand).Name("brand");
            Map(m => m.gender).Name("gender");
            Map(m => m.sku).Name("sku");
            Map(m => m.ean).Name("ean");
            Map(m => m.modell).Name("modell");
            Map(m => m.uvp).Name("uvp");
            Map(m => m.price).Name("price");
            Map(m => m.special_price).Name("special_price");
            Map(m => m.qty).Name("qty");
            Map(m => m.image).Name("image");
            Map(m => m.rahmenmaterial).Name("rahmenmaterial");
            Map(m => m.rahmenfarbe).Name("rahmenfarbe");
            Map(m => m.glasfarbe).Name("glasfarbe");
            // Ignore makes CsvHelper skip this member, so gehausebreiteschutz_in_mm stays null
            // after reading and no column is written for it. The Name given on this line then has
            // no effect.
            Map(m => m.gehausebreiteschutz_in_mm).Name("gehausebreiteschutz_in_mm").Ignore();
            Map(m => m.grosse_in_mm).Name("grosse_in_mm");
            Map(m => m.glasbreite).Name("glasbreite");
            Map(m => m.stegbreite).Name("stegbreite");
            // bugellange is read from and written to the header brillenbreite, so a file must
            // carry that column, not one called bugellange, to fill this property.
            Map(m => m.bugellange).Name("brillenbreite");
            // funktionen is ignored in the same way and keeps its null default.
            Map(m => m.funktionen).Name("funktionen").Ignore();
            Map(m => m.lieferumfang).Name("lieferumfang");
        }
    }
}
