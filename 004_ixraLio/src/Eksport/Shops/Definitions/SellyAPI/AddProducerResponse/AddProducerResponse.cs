/*
 * Reply to creating a producer: a status code, metadata with a self link, allowed methods and
 * editable fields, and the stored producer under data. Data mirrors the request Producer and adds
 * producer_id, logo_file, image_url and uri.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProducerResponse
{
    public class AddProducerResponse
    {
        public int statuscode { get; set; }
        public __Metadata __metadata { get; set; }
        public Data data { get; set; }
    }

    public class __Metadata
    {
        /// <summary>
        /// Carries both links and fields_edit, unlike the AddInvoiceResponse metadata, which has no
        /// fields_edit.
        /// </summary>
        public Links links { get; set; }
        public string[] methods { get; set; }
        public string[] fields_edit { get; set; }
    }

    public class Links
    {
        public string self { get; set; }
    }

    public class Data
    {
        public int producer_id { get; set; }
        public string name { get; set; }
        public int show_on_home { get; set; }
        public string url_rewrite { get; set; }
        public string logo_file { get; set; }
        public string html_title { get; set; }
        public int html_title_add_shop_name { get; set; }
        public string html_description { get; set; }
        public string html_keywords { get; set; }
        /// <summary>
        /// page_products_description and promotion_text are object here but string in the request,
        /// so whatever JSON value comes back is held without a type mismatch.
        /// </summary>
        public object page_products_description { get; set; }
        public int show_description_type { get; set; }
        public object promotion_text { get; set; }
        public int free_delivery_from { get; set; }
        public object commission_1 { get; set; }
        public object commission_2 { get; set; }
        public object commission_3 { get; set; }
        public object commission_4 { get; set; }
        public object commission_5 { get; set; }
        /// <summary>
        /// The delivery times are text in the reply but int in the request Producer, so
        /// round-tripping them needs a conversion.
        /// </summary>
        public string delivery_time_for_available_product { get; set; }
        public string delivery_time_for_unavailable_product { get; set; }
        public string html_h1 { get; set; }
        public object image_url { get; set; }
        public string uri { get; set; }
    }
}
