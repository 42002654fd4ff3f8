/*
 * One row of the Koff stock CSV, with all columns kept as strings.
 */
namespace ixraLio.objekty.online.Koff.StanyCSV
{
    public class Item
    {
        public string SKU { get; set; }
        public string EAN { get; set; }
        public string OldEAN { get; set; }
        public string stock { get; set; }
    }
}
