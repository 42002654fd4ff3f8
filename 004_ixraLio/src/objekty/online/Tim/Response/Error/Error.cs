/*
 * Shape of an error response: an errors array of message texts, with data.login typed object so
 * that null or any other value fits.
 */
namespace ixraLio.objekty.online.Tim.Response.Error
{
    [System.Reflection.Obfuscation]
    public class Rootobject
    {
        public Error[] errors { get; set; }
        public Data data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Data
    {
        public object login { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Error
    {
        public string message { get; set; }
    }

}
