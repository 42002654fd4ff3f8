/*
 * Sellasist storage list response: Storages wraps the storages array, and each Storage describes
 * one storage by id, title, address, data URL, supply price and delivery time.
 */
using System.Reflection;

namespace ixraLio.Eksport.Interface.Sellasist.Login.Response
{
    [Obfuscation]
    public class Warehouse
    {
        [Obfuscation]
        public class Storages
        {
            public Storage[] storages { get; set; }
        }

        [Obfuscation]
        public class Storage
        {
            public int id { get; set; }
            /// <summary>
            /// external_id and delivery_time accept null, but id and supply_price must not be null
            /// in the JSON.
            /// </summary>
            public int? external_id { get; set; }
            public string title { get; set; }
            public string address { get; set; }
            public string data_url { get; set; }
            public decimal supply_price { get; set; }
            public int? delivery_time { get; set; }
        }
    }
}
