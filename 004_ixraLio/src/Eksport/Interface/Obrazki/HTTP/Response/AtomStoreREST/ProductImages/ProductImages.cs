/*
 * Shapes the JSON reply that returns a product's picture list. It holds a status plus the product,
 * whose images carry id, url, type, and titles and descriptions under four language keys.
 */
namespace ixraLio.Eksport.Interface.Obrazki.HTTP.Response.AtomStoreREST.ProductImages
{
    public class ProductImages
    {
        public string status { get; set; }
        public Product product { get; set; }
    }

    public class Product
    {
        public Image[] images { get; set; }
        /// <summary>
        /// Fields typed object[] or object accept whatever JSON the reply holds there, without a
        /// fixed shape.
        /// </summary>
        public object[] attachments { get; set; }
        public object[] combinations { get; set; }
        public bool kit { get; set; }
        public object[] related { get; set; }
        public object[] externals { get; set; }
        public Service service { get; set; }
        public object[] services { get; set; }
    }

    public class Service
    {
        public object id { get; set; }
        public object code { get; set; }
    }

    /// <summary>
    /// Each Image gives one stored picture's address in url together with its own id.
    /// </summary>
    public class Image
    {
        public string id { get; set; }
        public object[] externals { get; set; }
        public string url { get; set; }
        public Title title { get; set; }
        public Description description { get; set; }
        public string type { get; set; }
        public object[] stores_exclusions { get; set; }
    }

    public class Title
    {
        public string deu { get; set; }
        public string eng { get; set; }
        public string pol { get; set; }
        public string slv { get; set; }
    }

    public class Description
    {
        public string deu { get; set; }
        public string eng { get; set; }
        public string pol { get; set; }
        public string slv { get; set; }
    }

}
