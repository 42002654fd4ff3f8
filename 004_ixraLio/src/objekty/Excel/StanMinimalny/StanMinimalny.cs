using CsvHelper.Configuration;

namespace ixraLio.objekty.Excel.StanMinimalny
{
    /// <summary>
    /// CsvHelper maps the "symbol" and "stan minimalny" header columns onto Item's two string
    /// properties when reading or writing records.
    /// </summary>
    public sealed class ItemMap : ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.Symbol).Name("symbol");
            Map(m => m.StanMinimalny).Name("stan minimalny");
        }
    }

    public class Item
    {
        public string Symbol { get; set; }
        public string StanMinimalny { get; set; }
    }
}
