/*
 * Reports the result of an order: an Error flag with ErrMsg, plus order id, number and token,
 * where the strings default to empty.
 */
namespace ixraLio.DropShipping
{
    public  class Request
    {
        public string ErrMsg { get; set; } = string.Empty;

        public bool Error { get; set; }
        public int OrderID { get; set; }


        public string OrderNumber { get; set; } = string.Empty;

        public string Token { get; set; } = string.Empty;

    }
}
