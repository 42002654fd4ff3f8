/*
 * Holds a token reply: the access token, its granted scope and its expires_in lifetime value.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.Auth
{
    public class ShopifyTokenResponse
    {
        public string access_token { get; set; }
        public string scope { get; set; }
        public int expires_in { get; set; }
    }
}
