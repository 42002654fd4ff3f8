/*
 * Models the reply to creating a custom collection, with the created collection nested under a
 * single custom_collection key. body_html and template_suffix are typed object, so any JSON value,
 * including null, deserializes into them.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.CreateCustomCollection
{
    public class NewCollection
    {
        public Custom_Collection custom_collection { get; set; }
    }

    public class Custom_Collection
    {
        public long id { get; set; }
        public string handle { get; set; }
        public string title { get; set; }
        public System.DateTime updated_at { get; set; }
        public object body_html { get; set; }
        public System.DateTime published_at { get; set; }
        public string sort_order { get; set; }
        public object template_suffix { get; set; }
        public string published_scope { get; set; }
        public string admin_graphql_api_id { get; set; }
    }
}
