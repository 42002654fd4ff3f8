/*
 * Shape of an error body: an error object holding a code and message.
 */
namespace ixraLio.Eksport.Shops.Definitions.RedCart
{
    public class ErrorDefinition
    {
        public Error error { get; set; }

    }

    public class Error
    {
        public string code { get; set; }
        public string message { get; set; }

    }
}
