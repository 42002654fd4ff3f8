namespace ixraLio.objekty.online.Tim.CSV.Inventory
{
    /// <summary>
    /// One row of the CSV file, with the columns that ItemMap maps; every value is kept as text.
    /// </summary>
    public class Item
    {
        public string product_id { get; set; }
        public string sku { get; set; }
        public string unit { get; set; }
        public string qty { get; set; }
        public string manufacturer_name { get; set; }
        public string manufacturer_ref_num { get; set; }
        public string shipping { get; set; }
    }
}
