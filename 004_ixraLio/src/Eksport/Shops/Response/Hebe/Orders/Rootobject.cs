/*
 * Holds a response's meta block and its array of order objects.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Response.Hebe.Orders
{
    public class Rootobject
    {
        public Meta meta { get; set; }
        public Orders[] objects { get; set; }
    }
}
