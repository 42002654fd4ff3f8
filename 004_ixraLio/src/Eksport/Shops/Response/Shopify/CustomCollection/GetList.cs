/*
 * Models a list reply of custom collections under custom_collections. Unlike the create reply,
 * published_at is nullable here, so an unpublished entry can carry null, and body_html is a
 * string. Each entry can also carry an image.
 */
using System;

namespace ixraLio.Eksport.Shops.Response.Shopify.CustomCollection
{
    public class GetList
    {
        public Custom_Collections[] custom_collections { get; set; }
    }

    public class Custom_Collections
    {
        public long id { get; set; }
        public string handle { get; set; }
        public string title { get; set; }
        public DateTime updated_at { get; set; }
        public string body_html { get; set; }
        public DateTime? published_at { get; set; }
        public string sort_order { get; set; }
        public object template_suffix { get; set; }
        public string published_scope { get; set; }
        public string admin_graphql_api_id { get; set; }
        public Image image { get; set; }
    }


}
