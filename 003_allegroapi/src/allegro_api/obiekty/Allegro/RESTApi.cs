using System.Configuration;

namespace allegro_api.obiekty.Allegro
{
    /// <summary>
    /// The program's Allegro REST application: its key, client id and secret and the address
    /// Allegro sends the authorization back to, read from the program's settings (appSettings
    /// AllegroApiKey, AllegroClientID, AllegroClientSecret, AllegroRedirectUri; empty when not
    /// set), its REST address, and whether the sandbox is used.
    /// </summary>
    public static class RESTApi
    {
        public static bool Sandbox { get; set; }

        public static string ApiKey => Setting("AllegroApiKey");

        public static string ClientID => Setting("AllegroClientID");

        public static string ClientSecret => Setting("AllegroClientSecret");

        public static string RedirectUri => Setting("AllegroRedirectUri");

        /// <summary>
        /// Another address of Allegro's REST API (a local server), appSettings AllegroApiUrl; empty
        /// for Allegro's own.
        /// </summary>
        public static string ApiUrl { get; set; } = Setting("AllegroApiUrl");

        /// <summary>
        /// Allegro's REST address: ApiUrl when set, else Allegro's own or its sandbox.
        /// </summary>
        public static string Endpoint(bool sandbox)
        {
            string url = ApiUrl ?? string.Empty;
            if (url != string.Empty)
                return url.EndsWith("/") ? url : url + "/";
            return sandbox ? "https://api.allegro.pl.allegrosandbox.pl/" : "https://api.allegro.pl/";
        }

        private static string Setting(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? string.Empty;
        }
    }
}
