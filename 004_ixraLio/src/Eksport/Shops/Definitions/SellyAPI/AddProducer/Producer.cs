/*
 * Request body for creating a producer, with display, SEO text, delivery and commission settings;
 * it carries no producer id, which comes back in AddProducerResponse.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProducer
{
    public class Producer
    {
        public string file_id { get; set; }
        public string name { get; set; }
        public int show_on_home { get; set; }
        public string url_rewrite { get; set; }
        public string html_title { get; set; }
        /// <summary>
        /// Sent as text here, while the reply's Data types the same member as int.
        /// </summary>
        public string html_title_add_shop_name { get; set; }
        public string html_description { get; set; }
        public string html_keywords { get; set; }
        public string page_products_description { get; set; }
        public int show_description_type { get; set; }
        public string promotion_text { get; set; }
        public int free_delivery_from { get; set; }
        /// <summary>
        /// The five commission members are object, so any value, null included, can be assigned and
        /// is serialized as given.
        /// </summary>
        public object commission_1 { get; set; }
        public object commission_2 { get; set; }
        public object commission_3 { get; set; }
        public object commission_4 { get; set; }
        public object commission_5 { get; set; }
        /// <summary>
        /// Both delivery times are int in the request but come back as text in
        /// AddProducerResponse.Data.
        /// </summary>
        public int delivery_time_for_available_product { get; set; }
        public int delivery_time_for_unavailable_product { get; set; }
        public string html_h1 { get; set; }
    }
}
