/*
 * Request lists products by code, each with an availability number and a price per currency id;
 * Response holds only an integer success value.
 */
namespace ixraLio.Eksport.Interface.Produkt.DALVOBEXFast
{
    public class Response
    {
        /// <summary>
        /// An int rather than a bool, so the reply value is read as a number.
        /// </summary>
        public int success { get; set; }
    }

    public class Request
    {
        public Product[] products { get; set; }
    }

    public class Product
    {
        public string code { get; set; }
        public int availability { get; set; }
        public Price[] prices { get; set; }
    }

    public class Price
    {
        /// <summary>
        /// Must be an id from the DALVOBEXCurrency list.
        /// </summary>
        public int currency_id { get; set; }
        public decimal price { get; set; }
    }

}
