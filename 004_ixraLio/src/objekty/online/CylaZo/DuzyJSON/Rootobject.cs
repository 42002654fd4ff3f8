namespace ixraLio.objekty.online.CylaZo.DuzyJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    /// <summary>
    /// Record for one product in the large CylaZo JSON feed. Numeric fields such as quantity,
    /// weight, price and the converter are kept as strings.
    /// </summary>
    public class Class1
    {
        public string quantity { get; set; }
        public string description { get; set; }
        public string weight { get; set; }
        public string saleUnit { get; set; }
        /// <summary>
        /// Photo references from the feed. This is null when the feed has no photos for the item.
        /// </summary>
        public string[] photos { get; set; }
        public string originalName { get; set; }
        public string indexCatalog { get; set; }
        public string unit { get; set; }
        public string ean { get; set; }
        public string price { get; set; }
        public string indexTrading { get; set; }
        public string name { get; set; }
        public string idProduct { get; set; }
        /// <summary>
        /// The category path is nested rather than given as a list. Each level holds its own name
        /// and id, and the next level sits in child.
        /// </summary>
        public Categories categories { get; set; }
        public string saleUnitConverter { get; set; }
        public string field4 { get; set; }
    }

    /// <summary>
    /// One level of a category chain, linked downwards through child.
    /// </summary>
    public class Categories
    {
        public string name { get; set; }
        /// <summary>
        /// Unlike the other fields, id is a number, so a non-numeric id in the feed makes binding
        /// fail.
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// The last level of the chain has a null child, so walk the chain until child is null.
        /// </summary>
        public Categories child { get; set; }
    }
}
