namespace ixraLio.Eksport.Install.Helpers
{
    /// <summary>
    /// Connection settings of the shop's MySQL database that the installer writes into the shop's
    /// configuration and tests through the uploaded script.
    /// </summary>
    public class DB
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public string Schema { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public string Prefix { get; set; }
    }
}
