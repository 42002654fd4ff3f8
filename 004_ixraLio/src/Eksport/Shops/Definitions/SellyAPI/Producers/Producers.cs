/*
 * Producer list reply: Rootobject has a status code, a metadata object of type List and a producer
 * array. List holds the paging counts and its own producer array, so producers can arrive in
 * either place, and a reader has to check both.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.Producers
{
    public class Rootobject
    {
        public int statuscode { get; set; }
        public List __metadata { get; set; }
        public Producer[] data { get; set; }
    }

    /// <summary>
    /// This non-generic List sits beside the imported System.Collections.Generic; the generic
    /// List&lt;T&gt; has a different arity, so inside this namespace List names this class.
    /// </summary>
    public class List
    {
        public int page { get; set; }
        public int per_page { get; set; }
        public int page_count { get; set; }
        public int total_count { get; set; }
        public Producer[] data { get; set; }
    }

    /// <summary>
    /// Every member except producer_id is text, including the flags and numbers that are int in
    /// AddProducer, so these values need parsing before numeric use.
    /// </summary>
    public class Producer
    {
        public int producer_id { get; set; }
        public string image_url { get; set; }
        public string name { get; set; }
        public string show_on_home { get; set; }
        public string url_rewrite { get; set; }
        public string html_title { get; set; }
        public string html_title_add_shop_name { get; set; }
        public string html_description { get; set; }
        public string html_keywords { get; set; }
        public string page_products_description { get; set; }
        public string show_description_type { get; set; }
        public string promotion_text { get; set; }
        public string free_delivery_from { get; set; }
        public string commission_1 { get; set; }
        public string commission_2 { get; set; }
        public string commission_3 { get; set; }
        public string commission_4 { get; set; }
        public string commission_5 { get; set; }
        public string delivery_time_for_available_product { get; set; }
        public string delivery_time_for_unavailable_product { get; set; }
        public string html_h1 { get; set; }
    }
}
