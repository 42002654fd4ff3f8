namespace ixraLio.objekty.online.BigBuy.FTPProducenci
{
    /// <summary>
    /// One row of the CSV file, with the columns that ItemMap maps; every value is kept as text.
    /// </summary>
    public class Item
    {
        public string ID { get; set; }
        public string ACTIVE { get; set; }
        public string NAME { get; set; }
        public string DESCRIPTION { get; set; }
        public string SHORT_DESCRIPTION { get; set; }
        public string META_TITLE { get; set; }
        public string META_KEYWORDS { get; set; }
        public string META_DESCRIPTION { get; set; }
        public string IMAGE_URL { get; set; }
    }
}
