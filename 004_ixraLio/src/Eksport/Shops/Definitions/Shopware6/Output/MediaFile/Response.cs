/*
 * Holds a result with a success flag and a message, plus nested Data that gives a numeric id and a
 * location string.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.MediaFile
{
    [System.Reflection.Obfuscation]
    public class Response
    {
        public bool success { get; set; }
        public Data data { get; set; }
        public string message { get; set; }

        [System.Reflection.Obfuscation]
        public class Data
        {
            public int id { get; set; }
            public string location { get; set; }
        }
    }
}
