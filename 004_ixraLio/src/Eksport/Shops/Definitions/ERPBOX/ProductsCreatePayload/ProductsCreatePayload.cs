/*
 * Shape of a product to create: codes, texts, gross price, weight, stock, status, tax, category
 * ids and string-keyed images; Warehouse declares no members.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductsCreatePayload
{
    public class Root
    {
        public System.Collections.Generic.Dictionary<string, string> images { get; set; }
        public decimal priceWithTax { get; set; }
        public double weight { get; set; }
        public int id { get; set; }
        public int quantity { get; set; }
        public int status { get; set; }
        /// <summary>
        /// tax is an int here, while the search and update shapes carry it as a string.
        /// </summary>
        public int tax { get; set; }
        public int[] categories { get; set; }
        public string description { get; set; }
        public string ean { get; set; }
        public string name { get; set; }
        public string originalCode { get; set; }
        public string shortDescription { get; set; }
        public string sku { get; set; }
        public string unit { get; set; }
    }

    public class Warehouse
    {
    }
}
