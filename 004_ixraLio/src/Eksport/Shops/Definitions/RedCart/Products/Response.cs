/*
 * Wraps a product list reply: a count and an array of Product records.
 */
using ixraLio.Eksport.Shops.Definitions.RedCart;
using Newtonsoft.Json;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.RedCart.Products
{
    [Obfuscation]
    public class Response
    {

        public int count { get; set; }
        public Product[] products { get; set; }

    }
}
