/*
 * Reply listing warehouse products keyed by int product id. Each product has an EAN, SKU, name and
 * a map of prices keyed by string.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    using ixraLio.Eksport.Shops.Definitions.Baselinker.Input;

    using System.Collections.Generic;

    [System.Reflection.Obfuscation]
    public class GetProductsListWarehouse
    {
        /// <summary>
        /// These status and error fields are declared here rather than inherited from Status, so
        /// this reply cannot be handled as a Status.
        /// </summary>
        public string status { get; set; }
        public string error_message { get; set; }
        public string error_code { get; set; }
        public Dictionary<int, DataRow> products { get; set; } // id produktu + informacje o produkcie

        [System.Reflection.Obfuscation]
        public class DataRow
        {
            public string ean { get; set; }
            public string sku { get; set; }
            public string name { get; set; }
            public Dictionary<string, decimal> prices { get; set; }
        }

    }

}
