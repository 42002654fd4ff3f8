/*
 * Plain data classes that Newtonsoft.Json fills from the JSON answers of the WWT API. The
 * ProducenciItem classes describe the item list returned for one brand, with nested images and
 * attribute pairs. The Producenci classes describe the brand list. Each Rootobject wraps a status
 * block and a rows array. The property names are the JSON keys as they stand, so renaming a
 * property means it no longer receives its value.
 */
namespace ixraLio.objekty.online.WWT
{
    using System.Collections.Concurrent;

    namespace ProducenciItem
    {
        /// <summary>
        /// In the item answer, success, rc and num_rows are typed bool and int. The brand-list
        /// Rootobject declares the same keys as strings, so each JSON token must convert to the
        /// type declared here or deserialization throws.
        /// </summary>
        public class Rootobject
        {
            public bool success { get; set; }
            public int rc { get; set; }
            public string message { get; set; }
            public int num_rows { get; set; }
            /// <summary>
            /// Null when the answer has no rows key; WWTConnector turns that case into an empty
            /// list.
            /// </summary>
            public Row[] rows { get; set; }
        }

        public class Row
        {
            public string id_product { get; set; }
            public string brand { get; set; }
            public string reference { get; set; }
            public string brand_name { get; set; }
            public string name { get; set; }
            /// <summary>
            /// Stock, weight, prices and discount are kept as text, so number parsing and the
            /// decimal separator are left to the caller; id_supplier is the only int among the row
            /// fields.
            /// </summary>
            public string stock { get; set; }
            public string weight { get; set; }
            public string retail_price { get; set; }
            public string discount { get; set; }
            public string price { get; set; }
            public int id_supplier { get; set; }
            public string speed_shipping { get; set; }
            public string ean { get; set; }
            public string currency { get; set; }
            public Image[] images { get; set; }
            public string icon_path { get; set; }
            public string image_path { get; set; }
            public string image_last_update { get; set; }
            public string attributes { get; set; }
            /// <summary>
            /// Each entry pairs an attribute group with one of its values, both by id and by name.
            /// </summary>
            public Attributes_Array[] attributes_array { get; set; }
        }

        public class Attributes_Array
        {
            public int group_id { get; set; }
            public string group_name { get; set; }
            public string value_id { get; set; }
            public string value_name { get; set; }
        }

        public class Image
        {
            public string icon_path { get; set; }
            public string image_path { get; set; }
            public string last_update { get; set; }
        }

    }
    namespace Producenci
    {
        public class Rootobject
        {
            /// <summary>
            /// Every field of the brand-list root is a string, including success and num_rows; only
            /// rows is read by the connector.
            /// </summary>
            public Row[] rows { get; set; }
            public string success { get; set; }
            public string rc { get; set; }
            public string message { get; set; }
            public string num_rows { get; set; }
        }

        public class Row
        {
            /// <summary>
            /// Kept as text. The item requests take brand ids as strings and parse them with
            /// int.TryParse, so a non-numeric id is sent as 0.
            /// </summary>
            public string id_brand { get; set; }
            public string group { get; set; }
            public string category { get; set; }
            public string name { get; set; }
            public string min_qty { get; set; }
            public string extra_discount_from_euro { get; set; }
            public string extra_discount_percentage_value { get; set; }
        }

    }

}
