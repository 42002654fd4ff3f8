/*
 * Reads a seller's offer listing. Offers holds one page of Offer entries with count and
 * totalCount, and each Offer gathers pricing, stock, publication, delivery, images and parameters.
 * SKU, Para and Parowanie sit beside the fields read from JSON. When a payload has no such keys,
 * they keep their defaults: null, null and false.
 */
namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale.Seller
{
    [System.Reflection.Obfuscation]
    public class Offers
    {
        public Offer[] offers { get; set; }
        public int count { get; set; }
        public int totalCount { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Offer
    {
        public string SKU { get; set; }
        public string Para { get; set; }
        public bool Parowanie { get; set; }
        public string id { get; set; }
        public string ean { get; set; }
        public string name { get; set; }
        public Category category { get; set; }
        public Primaryimage primaryImage { get; set; }
        public Sellingmode sellingMode { get; set; }
        public Saleinfo saleInfo { get; set; }
        public Stock stock { get; set; }
        public Stats stats { get; set; }
        public Publication publication { get; set; }
        public Aftersalesservices afterSalesServices { get; set; }

        public Additionalservices additionalServices { get; set; }

        public External external { get; set; }

        /// <summary>
        /// delivery, description, productSet and parameters are qualified through ProductsNew, so
        /// they bind to those types and not to any same-named type in this namespace.
        /// </summary>
        public ProductsNew.Delivery delivery { get; set; }

        public ProductsNew.Description description { get; set; }
        /// <summary>
        /// Here images is a plain string array, unlike primaryImage, which wraps a url.
        /// </summary>
        public string[] images { get; set; }        

        public ProductsNew.Productset[] productSet { get; set; }

        public ProductsNew.Parameter1[] parameters { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Category
    {
        public string id { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Primaryimage
    {
        public string url { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Sellingmode
    {
        public string format { get; set; }
        public Price price { get; set; }
        public Minimalprice minimalPrice { get; set; }
        public Startingprice startingPrice { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Price
    {
        /// <summary>
        /// Amounts are held as strings, so any arithmetic or comparison needs a parse first.
        /// Minimalprice and Startingprice follow the same shape.
        /// </summary>
        public string amount { get; set; }
        public string currency { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Minimalprice
    {
        public string amount { get; set; }
        public string currency { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Startingprice
    {
        public string amount { get; set; }
        public string currency { get; set; }
    }
}
