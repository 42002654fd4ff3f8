/*
 * Models the login replies: on success a Key with an access token, its type and expires_in; on
 * failure an Error with a code, a description and per-attribute messages.
 */
namespace ixraLio.Eksport.Shops.Response.Hebe.Login {
    public class Error {
        public string error_description { get; set; }
        public string error_code { get; set; }
        public Error_Context error_context { get; set; }
    }

    public class Error_Context {
        public ErrorDetail[] errors { get; set; }
    }

    public class ErrorDetail {
        public string msg { get; set; }
        public string attribute { get; set; }
    }

    public class Key {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
    }

}
