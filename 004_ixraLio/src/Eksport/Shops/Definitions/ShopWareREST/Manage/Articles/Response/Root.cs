/*
 * Models a reply with an overall success flag and a list of Datum entries, each carrying its own
 * success flag, operation, message and data payload.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles.Response
{
    [System.Reflection.Obfuscation]
    public class Root
    {
        public bool success { get; set; }
        public List<Datum> data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Datum
    {
        public bool success { get; set; }
        public string operation { get; set; }
        public string message { get; set; }
        public Data data { get; set; }
    }
}
