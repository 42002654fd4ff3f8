/*
 * JSON error reply read by online.GetFile: a data object with token and hash, and an error string
 * array.
 */
namespace ixraLio.objekty.online.incom.Errors
{
    public class Errors
    {
        public Data data { get; set; }
        public string[] error { get; set; }
    }
    public class Data
    {
        public string token { get; set; }
        public string hash { get; set; }
    }
}
