/*
 * Generic error reply holding only a flag and a message.
 */
namespace API.Response
{
    public class MsgError
    {
        public bool Error { get; set; }
        public string Message { get; set; }
    }
}
