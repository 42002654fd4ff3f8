/*
 * Holds an authorization reply as two strings, an error and a token.
 */
namespace ixraLio.DropShipping.Dystrybutorzy.Response.Hermon {
    public class Authorize {
        public string error { get; set; }
        public string token { get; set; }
    }
}
