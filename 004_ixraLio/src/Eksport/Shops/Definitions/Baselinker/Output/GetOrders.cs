/*
 * Deserialization targets for BaseLinker's getOrders answer: the orders list sits beside the
 * members inherited from Status. Each order holds flat buyer, delivery, pickup point and invoice
 * fields and owns a list of product lines. Json.NET maps the JSON names directly onto these
 * snake_case properties, so each property name must match its JSON member.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    /// <summary>
    /// Answer of the BaseLinker "getOrders" method: the orders that match the filter, with their
    /// buyer, delivery and invoice data and their product lines.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class GetOrders : Status
    {
        /// <summary>
        /// Stays null if the answer carries no orders member, and becomes an empty list for an
        /// empty array.
        /// </summary>
        public List<Order> orders { get; set; }

        [System.Reflection.Obfuscation]
        public class Order
        {
            public int order_id { get; set; }
            public string shop_order_id { get; set; }
            public string external_order_id { get; set; }
            public string order_source { get; set; }
            public int order_source_id { get; set; }
            public string order_source_info { get; set; }
            public int order_status_id { get; set; }
            public bool confirmed { get; set; }
            /// <summary>
            /// Dates are plain int values, not DateTime, so any conversion is left to the code that
            /// reads them. A JSON null in any int field fails deserialization, since int is not
            /// nullable.
            /// </summary>
            public int date_confirmed { get; set; }
            public int date_add { get; set; }
            public int date_in_status { get; set; }
            public string user_login { get; set; }
            public string phone { get; set; }
            public string email { get; set; }
            public string user_comments { get; set; }
            public string admin_comments { get; set; }
            public string currency { get; set; }
            public string payment_method { get; set; }
            public string payment_method_cod { get; set; }
            /// <summary>
            /// payment_done is a decimal amount, while payment_method_cod beside it is text.
            /// </summary>
            public decimal payment_done { get; set; }
            public string delivery_method { get; set; }
            public int delivery_method_id { get; set; }
            public decimal delivery_price { get; set; }
            public string delivery_package_module { get; set; }
            public string delivery_package_nr { get; set; }
            public string delivery_fullname { get; set; }
            public string delivery_company { get; set; }
            public string delivery_address { get; set; }
            public string delivery_city { get; set; }
            public string delivery_state { get; set; }
            public string delivery_postcode { get; set; }
            public string delivery_country { get; set; }
            public string delivery_country_code { get; set; }
            public string delivery_point_id { get; set; }
            public string delivery_point_name { get; set; }
            public string delivery_point_address { get; set; }
            public string delivery_point_postcode { get; set; }
            public string delivery_point_city { get; set; }
            public string invoice_fullname { get; set; }
            public string invoice_company { get; set; }
            public string invoice_nip { get; set; }
            public string invoice_address { get; set; }
            public string invoice_city { get; set; }
            public string invoice_state { get; set; }
            public string invoice_postcode { get; set; }
            public string invoice_country { get; set; }
            public string invoice_country_code { get; set; }
            /// <summary>
            /// want_invoice is an int rather than a bool, so the raw number from the answer is kept
            /// as it is.
            /// </summary>
            public int want_invoice { get; set; }
            public string extra_field_1 { get; set; }
            public string extra_field_2 { get; set; }
            /// <summary>
            /// Keys and values both arrive as text; a missing member leaves the dictionary null.
            /// </summary>
            public Dictionary<string, string> custom_extra_fields { get; set; }
            public string order_page { get; set; }
            public int pick_state { get; set; }
            public int pack_state { get; set; }
            /// <summary>
            /// The product lines of this order; null when the answer has no products member.
            /// </summary>
            public List<OrderProduct> products { get; set; }

            [System.Reflection.Obfuscation]
            public class OrderProduct
            {
                public string storage { get; set; }
                public string storage_id { get; set; }
                /// <summary>
                /// order_product_id is numeric, while product_id and variant_id below are text, so
                /// a line's product ids compare as strings.
                /// </summary>
                public int order_product_id { get; set; }
                public string product_id { get; set; }
                public string variant_id { get; set; }
                public string name { get; set; }
                public string attributes { get; set; }
                public string sku { get; set; }
                public string ean { get; set; }
                public string location { get; set; }
                public int warehouse_id { get; set; }
                public string auction_id { get; set; }
                /// <summary>
                /// price_brutto and tax_rate are decimals, so amounts keep the digits the answer
                /// gives without binary floating-point rounding.
                /// </summary>
                public decimal price_brutto { get; set; }
                public decimal tax_rate { get; set; }
                public int quantity { get; set; }
                public decimal weight { get; set; }
                public int bundle_id { get; set; }
            }
        }
    }
}
