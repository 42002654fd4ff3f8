/*
 * Models a product as the marketplace returns it: identifiers, a structured description, images,
 * prices, stock, status, dispatch time, packaging and timestamps. Description nests sections of
 * typed content items, so a caller walks sections and then items to rebuild the text.
 */
using System;

namespace ixraLio.Eksport.Shops.Response.Erli.Seach {

    public class Product
    {
        public string externalId { get; set; }
        public string name { get; set; }
        public Description description { get; set; }
        public string ean { get; set; }
        public string sku { get; set; }
        /// <summary>
        /// The external and internal attribute and category arrays are untyped, so their elements
        /// keep no fixed shape after binding.
        /// </summary>
        public object[] externalAttributes { get; set; }
        public object[] externalCategories { get; set; }
        public object[] attributes { get; set; }
        public object[] categories { get; set; }
        public Image[] images { get; set; }
        public object[] files { get; set; }
        public int price { get; set; }
        public int cataloguePrice { get; set; }
        public int stock { get; set; }
        public string status { get; set; }
        public Dispatchtime dispatchTime { get; set; }
        public Packaging packaging { get; set; }
        public int weight { get; set; }
        public string invoiceType { get; set; }
        public int marketplaceId { get; set; }
        public string slug { get; set; }
        public string[] buyableProblems { get; set; }
        public Frozen frozen { get; set; }
        /// <summary>
        /// created and updated are non-nullable, so when a key is absent they keep
        /// DateTime.MinValue.
        /// </summary>
        public DateTime created { get; set; }
        public DateTime updated { get; set; }
    }

    public class Description
    {
        public Section[] sections { get; set; }
    }

    public class Section
    {
        public Item[] items { get; set; }
    }

    public class Item
    {
        public string type { get; set; }
        public string content { get; set; }
    }

    public class Dispatchtime
    {
        /// <summary>
        /// period is a count read together with unit; neither is converted here.
        /// </summary>
        public int period { get; set; }
        public string unit { get; set; }
    }

    public class Packaging
    {
        public object[] tags { get; set; }
        public int weight { get; set; }
    }

    public class Image
    {
        public string url { get; set; }
        public string internalUrl { get; set; }
    }

}
