/*
 * Carries a ShopWare REST reply with a success flag, a message string and data. data binds to the
 * nested Data class, which holds an id and a location string.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST
{
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Response
    {
        public bool success { get; set; }

        public Data data { get; set; }

        public string message { get; set; }

        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public class Data {
            public int id { get; set; }

            public string location { get; set; }
        }

    }
}
