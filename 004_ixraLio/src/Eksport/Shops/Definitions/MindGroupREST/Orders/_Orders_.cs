/*
 * Models the JSON page of orders: Collection carries the list of order Items plus collection-level
 * links and paging metadata, and each Item is one flat order record whose customer, payment,
 * status, totals and delivery data sit side by side as snake_case properties. No name attributes
 * are set, so each JSON key must match a property name to bind. Nested lists hold the order's
 * lines and products, and every Item has its own self link.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.MindGroupREST.Orders
{
    [System.Reflection.Obfuscation]
    public class Collection
    {
        public List<Item> items { get; set; }
        /// <summary>
        /// Holds the self, first and prev links; a link absent from the response leaves its
        /// property null.
        /// </summary>
        public _Links _links { get; set; }
        public _Meta _meta { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class _Links
    {
        public Self self { get; set; }
        public First first { get; set; }
        public Prev prev { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Self
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class First
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Prev
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Item
    {
        /// <summary>
        /// Integer fields are plain int, so a key missing from the JSON leaves 0 rather than null.
        /// </summary>
        public int id { get; set; }
        public string name { get; set; }
        public int client_id { get; set; }
        public string client_firstname { get; set; }
        public string client_lastname { get; set; }
        public string client_company { get; set; }
        public string client_nip { get; set; }
        public string client_postcode { get; set; }
        public string client_city { get; set; }
        public string client_address { get; set; }
        public string client_phone { get; set; }
        public string client_www { get; set; }
        public string client_delivery_name { get; set; }
        public string client_delivery_phone { get; set; }
        public string client_delivery_postcode { get; set; }
        public string client_delivery_city { get; set; }
        public string client_delivery_address { get; set; }
        public string client_gender { get; set; }
        public string client_discount { get; set; }
        /// <summary>
        /// Typed object, so any JSON value binds here, including null or a nested structure; check
        /// the runtime type before reading it.
        /// </summary>
        public object client_description { get; set; }
        public string client_contact_firstname { get; set; }
        public string client_contact_lastname { get; set; }
        public string client_contact_phone { get; set; }
        public string client_contact_email { get; set; }
        public string client_email { get; set; }
        public int payment_type_id { get; set; }
        public string payment_type_name { get; set; }
        public object payment_type_description { get; set; }
        public int payment_type_active { get; set; }
        public int payment_type_sort_order { get; set; }
        public int payment_term_id { get; set; }
        public string payment_term_name { get; set; }
        public object payment_term_description { get; set; }
        public int payment_term_active { get; set; }
        public int payment_term_sort_order { get; set; }
        public int order_status_id { get; set; }
        public string order_status_name { get; set; }
        public string order_status_description { get; set; }
        public int order_status_active { get; set; }
        public int order_status_sort_order { get; set; }
        /// <summary>
        /// Net and gross amounts for goods and for delivery are each taken as sent; nothing here
        /// derives one from another.
        /// </summary>
        public decimal net_worth { get; set; }
        public decimal gross_worth { get; set; }
        public decimal net_delivery_cost { get; set; }
        public decimal gross_delivery_cost { get; set; }
        public string delivery_name { get; set; }
        public string delivery_phone { get; set; }
        public string delivery_postcode { get; set; }
        public string delivery_city { get; set; }
        public string delivery_address { get; set; }
        public int invoice { get; set; }
        /// <summary>
        /// Kept as the raw string from the response, so its format is whatever the service sends
        /// and any date parsing happens in calling code.
        /// </summary>
        public string created_at { get; set; }        
        public List<Orderproduct> orderProducts { get; set; }
        public List<Product> products { get; set; }
        /// <summary>
        /// Per-order links use the separate _Links1 type, which carries only a self link.
        /// </summary>
        public _Links1 _links { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class _Links1
    {
        public Self1 self { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Self1
    {
        public string href { get; set; }
    }
}
