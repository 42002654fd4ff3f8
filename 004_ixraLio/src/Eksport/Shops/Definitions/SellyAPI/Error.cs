/*
 * Generic error body with five optional string fields; any that are absent from the JSON stay
 * null.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI
{
    public class Error
    {
        public string error { get; set; }
        public string error_description { get; set; }
        public string hint { get; set; }
        public string message { get; set; }
        public string message_detail { get; set; }
    }
}
