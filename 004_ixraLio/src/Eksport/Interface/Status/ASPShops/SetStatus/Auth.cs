/*
 * Request body for setting an ASPShops order status: credentials, order id and target status id.
 */
namespace ixraLio.Eksport.Interface.Status.ASPShops.SetStatus
{
    public class Auth
    {
        public string auth_user { get; set; }
        public string auth_pwd { get; set; }
        public string auth_token { get; set; }
        public int order_id { get; set; }
        public int order_status_id { get; set; }
    }
}
