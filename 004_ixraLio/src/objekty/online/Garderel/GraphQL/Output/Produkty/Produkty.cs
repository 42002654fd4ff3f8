/*
 * Models one page of the GraphQL products reply. data.products holds the page's items plus
 * total_count and page_info, and errors carries GraphQL errors when the server reports them.
 * GetGarderelProdukty reads items and errors and writes the Item objects to its output file.
 * total_count and page_info are received, but its loop stops on the item count instead.
 */
using System.Collections.Generic;

namespace ixraLio.objekty.online.Garderel.GraphQL.Output.Produkty
{
    public class Produkty
    {
        public Data data { get; set; }

        /// <summary>
        /// When serialized, a null errors array is left out; on reading, a JSON null leaves it
        /// null, which the retry branch in GetGarderelProdukty tests for.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Error[] errors { get; set; }
    }

    public class Data
    {
        public Products products { get; set; }
    }

    public class Products
    {
        public int total_count { get; set; }
        public Page_Info page_info { get; set; }
        public Item[] items { get; set; }
    }

    public class Page_Info
    {
        public int page_size { get; set; }
        public int current_page { get; set; }
    }

    public class Item
    {
        public int id { get; set; }
        public string sku { get; set; }
        public string name { get; set; }
        public Description description { get; set; }
        public Short_Description short_description { get; set; }
        public List<Category> categories { get; set; }
        public string manufacturer { get; set; }
        public string catalog_number { get; set; }
        /// <summary>
        /// price and only_x_left_in_stock aren't requested by the products query, so both stay null
        /// after reading.
        /// </summary>
        public Price price { get; set; }
        public Price_Range price_range { get; set; }
        public Media_Gallery[] media_gallery { get; set; }
        public string stock_status { get; set; }
        public object only_x_left_in_stock { get; set; }
        /// <summary>
        /// The query asks only for quantity here; typed as object, each entry is kept as a raw JSON
        /// object.
        /// </summary>
        public object[] price_tiers { get; set; }
        public Stock_Availability stock_availability { get; set; }
        /// <summary>
        /// Filled only through the inline fragment on PhysicalProductInterface; other product types
        /// leave it null.
        /// </summary>
        public string weight { get; set; }
    }

    public class Stock_Availability
    {
        public string in_stock { get; set; }
        public string in_stock_real { get; set; }
    }

    public class Description
    {
        public string html { get; set; }
    }

    public class Short_Description
    {
        public string html { get; set; }
    }

    public class Price
    {
        public Regularprice regularPrice { get; set; }
    }

    public class Regularprice
    {
        public Amount amount { get; set; }
    }

    public class Amount
    {
        /// <summary>
        /// Kept as text; nothing here parses the amount into a number.
        /// </summary>
        public string value { get; set; }
        public string currency { get; set; }
    }

    public class Price_Range
    {
        public Minimum_Price minimum_price { get; set; }
    }

    public class Minimum_Price
    {
        public Regular_Price regular_price { get; set; }
        public Individual_Price individual_price { get; set; }
    }

    public class Regular_Price
    {
        public string value { get; set; }
        public string currency { get; set; }
    }

    public class Individual_Price
    {
        /// <summary>
        /// net and gross are kept as the text the service sends; no conversion happens in this
        /// model.
        /// </summary>
        public string net { get; set; }
        public string gross { get; set; }
        public string currency { get; set; }
    }

    public class Category
    {
        public string id { get; set; }
        public string name { get; set; }
        public string path { get; set; }
        public object path_in_store { get; set; }
    }

    public class Media_Gallery
    {
        public string url { get; set; }
        public string label { get; set; }
        public string position { get; set; }
    }

    public class Error
    {
        public string message { get; set; }
        public Location[] locations { get; set; }
        public string[] path { get; set; }
        public Extensions extensions { get; set; }
    }

    public class Extensions
    {
        public string category { get; set; }
    }

    public class Location
    {
        public string line { get; set; }
        public string column { get; set; }
    }
}
