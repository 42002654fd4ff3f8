/*
 * Row type and CsvHelper class map for a five-column CSV file, every column read as a string.
 */
using CsvHelper.Configuration;

namespace ixraLio.objekty.online.TrekBikes.MalyCSV
{
    public class Item
    {
        public string Sku { get; set; }
        public string ModelDescription { get; set; }
        public string Avability { get; set; }
        public string InStock { get; set; }
        public string Updated { get; set; }
    }
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.Sku).Name("Sku");
            Map(m => m.ModelDescription).Name("ModelDescription");
            // Header names are pinned here, so Avability reads the AVAILABILITY column and Updated
            // reads UPDATED.
            Map(m => m.Avability).Name("AVAILABILITY");
            Map(m => m.InStock).Name("InStock");
            Map(m => m.Updated).Name("UPDATED");

        }
    }
}
