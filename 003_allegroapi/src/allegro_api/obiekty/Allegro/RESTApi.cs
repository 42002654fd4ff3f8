using System.Configuration;

namespace allegro_api.obiekty.Allegro
{
    /// <summary>
    /// The program's Allegro REST application: its key, client id and secret and the address
    /// Allegro sends the authorization back to, read from the program's settings (appSettings
    /// AllegroApiKey, AllegroClientID, AllegroClientSecret, AllegroRedirectUri; empty when not
    /// set), and whether the sandbox is used.
    /// </summary>
    public static class RESTApi
    {
        public static bool Sandbox { get; set; }

        public static string ApiKey => Setting("AllegroApiKey");

        public static string ClientID => Setting("AllegroClientID");

        public static string ClientSecret => Setting("AllegroClientSecret");

        public static string RedirectUri => Setting("AllegroRedirectUri");

        private static string Setting(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? string.Empty;
        }
    }
}
