/*
 * ResponseError holds Message entries, each a message text with a string array of parameters.
 */
namespace ixraLio.Eksport.Interface.Produkt.TierPrices
{
    public class ResponseError
    {
        public Message[] Property1 { get; set; }
    }

    public class Message
    {
        public string message { get; set; }
        public string[] parameters { get; set; }
    }
}
