/*
 * Shapes the JSON reply to a product picture request: one result per product, holding its ident,
 * an icons-error flag and its image entries.
 */
namespace ixraLio.Eksport.Interface.Obrazki.HTTP.Response.IdoSell.ProductImages
{
    public class ProductImages
    {
        public Result[] results { get; set; }
    }

    public class Result
    {
        public bool isIconsErrors { get; set; }
        public Productident productIdent { get; set; }
        public Productimage[] productImages { get; set; }
    }

    public class Productident
    {
        public string identValue { get; set; }
        public string productIdentType { get; set; }
    }

    public class Productimage
    {
        public int productImageNumber { get; set; }
        public int productImagePriority { get; set; }
        /// <summary>
        /// Typed object, so any JSON value in the source field can be read.
        /// </summary>
        public object productImageSource { get; set; }
    }

}
