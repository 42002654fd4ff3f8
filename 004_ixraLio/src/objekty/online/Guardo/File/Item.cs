/*
 * Defines the row shape of a CSV file and its CsvHelper ClassMap. The map binds each string
 * property to a header by exact name, including the trailing colons in "Collection:" and "SEX:".
 */
namespace ixraLio.objekty.online.Guardo.File
{
    public class Item
    {
        public string SKU { get; set; }
        public string Qty { get; set; }
        public string Collection { get; set; }
        public string Sex { get; set; }
        public string Price { get; set; }
        public string Comment { get; set; }
    }

    public sealed class ItemMap : CsvHelper.Configuration.ClassMap<Item>
    {
        public ItemMap()
        {
            Map(m => m.SKU).Name("Model");
            Map(m => m.Qty).Name("Stock");
            Map(m => m.Collection).Name("Collection:");
            Map(m => m.Sex).Name("SEX:");
            Map(m => m.Price).Name("RETAIL NET PRICE - EUR");
            Map(m => m.Comment).Name("Comment");
        }
    }
}
