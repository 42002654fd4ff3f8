/*
 * Holds an error response: an errors array whose entries each carry a code and a message.
 */
namespace ixraLio.Eksport.Interface.WooCommerce.V3
{
    public class ErrorObject
    {
        public Error[] errors { get; set; }
    }

    public class Error
    {
        public string code { get; set; }
        public string message { get; set; }
    }
}
