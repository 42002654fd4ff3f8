/*
 * Two paged list shapes that share the count, pages and page fields: List holds an array of
 * Product and ListStocks holds an array of Stock.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Products
{
    /// <summary>
    ///  List
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class List
    {
        /// <summary>
        /// count is a string in both shapes, unlike the int pages and page, so it needs parsing
        /// before numeric use.
        /// </summary>
        public string count { get; set; }
        public int pages { get; set; }
        public int page { get; set; }
        public Product[] list { get; set; }
    }

    /// <summary>
    ///  ListStocks
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class ListStocks
    {
        public string count { get; set; }
        public int pages { get; set; }
        public int page { get; set; }
        public Stock[] list { get; set; }
    }
}
