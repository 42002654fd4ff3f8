/*
 * Receives the reply to adding an order: an id, a message, a numeric code and an array of Error
 * entries, each naming a field and its message.
 */
namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrderResponse
{
    public class AddOrderResponse
    {
        public string id { get; set; }
        public string message { get; set; }
        public int code { get; set; }
        public string description { get; set; }
        public Error[] errors { get; set; }
    }

    public class Error
    {
        public string description { get; set; }
        public string field { get; set; }
        public string message { get; set; }
    }
}
