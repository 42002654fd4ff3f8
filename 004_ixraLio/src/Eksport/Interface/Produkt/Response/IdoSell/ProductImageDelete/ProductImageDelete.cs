namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.ProductImageDelete
{
    /// <summary>
    /// Each Result carries a fault for one productId.
    /// </summary>
    public class ProductImageDelete
    {
        public Result[] results { get; set; }
    }

    public class Result
    {
        public int faultCode { get; set; }
        /// <summary>
        /// faultString is an int, so a text value here makes deserialization fail.
        /// </summary>
        public int faultString { get; set; }
        public int productId { get; set; }
    }
}
