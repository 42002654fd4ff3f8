namespace ixraLio.objekty.online.InterCars.CenyCSV
{
    /// <summary>
    /// One row of the feed; it holds no values that the program reads.
    /// </summary>
    public class Item
    {
    }

    /// <summary>
    /// CsvHelper map of the row; no column is mapped.
    /// </summary>
    public sealed class ItemMap : CsvHelper.Configuration.ClassMap<Item>
    {
    }
}
