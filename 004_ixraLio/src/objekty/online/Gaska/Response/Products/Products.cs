/*
 * Newtonsoft.Json classes for one page of the product list; GetFile and GetFileOpisy read the
 * products array, and its length decides whether another page is requested.
 */
namespace ixraLio.objekty.online.Gaska.Response.Products
{
    public class Products
    {
        public Product[] products { get; set; }
        public int result { get; set; }
        public string message { get; set; }
    }

    public class Product
    {
        public int id { get; set; }
        public string codeGaska { get; set; }
        public string name { get; set; }
        public string unit { get; set; }
        public string ean { get; set; }
        public string description { get; set; }
        public string technicalDetails { get; set; }
        /// <summary>
        /// Prices, weights and stock are strings here, so they pass through unparsed.
        /// </summary>
        public string netPrice { get; set; }
        public string grossPrice { get; set; }
        public string currencyPrice { get; set; }
        public string netWeight { get; set; }
        public string grossWeight { get; set; }
        public string inStock { get; set; }
    }

}
