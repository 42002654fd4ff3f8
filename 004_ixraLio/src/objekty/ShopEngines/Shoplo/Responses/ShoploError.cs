/*
 * Holds a code and message only, without ErrorInfo's status field or ToString.
 */
namespace ixraLio.objekty.ShopEngines.Shoplo.Responses
{
    public class ShoploError
    {
        public int error { get; set; }
        public string error_msg { get; set; }
    }
}
