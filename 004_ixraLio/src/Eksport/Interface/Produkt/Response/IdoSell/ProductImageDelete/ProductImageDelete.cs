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
        /// faultString carries the fault description as text.
        /// </summary>
        public string faultString { get; set; }
        public int productId { get; set; }
    }
}
