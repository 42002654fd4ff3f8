namespace ixraLio.objekty.online.CylaZo.MalyJSON
{
    /// <summary>
    /// Flat record for the small CylaZo JSON feed. Every value, including quantity and price,
    /// stays a string, so numeric parsing happens later.
    /// </summary>
    public class Class1
    {
        public string indexCatalog
        {
            get;
            set;
        }
        public string quantity
        {
            get;
            set;
        }
        public string price
        {
            get;
            set;
        }
        public string idProduct
        {
            get;
            set;
        }
    }
}
