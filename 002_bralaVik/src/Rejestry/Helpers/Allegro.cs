using System;
using System.Collections.Generic;

namespace bralaVik.Rejestry.Helpers
{
    /// <summary>
    /// The Allegro account of a shop: REST tokens with their expiry, sandbox, and how far back orders and invoices are downloaded.
    /// </summary>
    public class Allegro
    {
        readonly string ConnStr;
        readonly string Rejestry;
        readonly int? IdUstawienia;

        internal List<HelpersRejestry.MapRegistry> Maps = new List<HelpersRejestry.MapRegistry>()
        {
            new HelpersRejestry.MapRegistry() { Name = "DownloadEnded", DBName = "DownloadEnded", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "InvoiceDays", DBName = "InvoiceDays", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "RESTAccessToken", DBName = "RESTAccessToken", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "RESTAccessTokenExpires", DBName = "RESTAccessTokenExpires", Koduj = true, TypeValue = "DateTime?" },
            new HelpersRejestry.MapRegistry() { Name = "RESTRefreshToken", DBName = "RESTRefreshToken", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "RESTRefreshTokenExpires", DBName = "RESTRefreshTokenExpires", Koduj = true, TypeValue = "DateTime?" },
            new HelpersRejestry.MapRegistry() { Name = "RESTSandbox", DBName = "RESTSandbox", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "StatusPobrania", DBName = "StatusPobrania", Koduj = false, TypeValue = "List<int>" },
            new HelpersRejestry.MapRegistry() { Name = "ZamowieniaZPrzed", DBName = "ZamowieniaZPrzed", Koduj = false, TypeValue = "int" },
        };

        /// <summary>
        /// Loads the "Allegro" settings of programName for the shop idUstawienia.
        /// </summary>
        public Allegro(string connStr, string programName, int idUstawienia)
        {
            this.Rejestry = HelpersRejestry.GetRegistry(programName, "Allegro");
            this.IdUstawienia = idUstawienia;
            this.ConnStr = connStr;
            HelperBase.Open(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
        }

        /// <summary>
        /// Writes the properties back to the settings they were loaded from.
        /// </summary>
        public void Save()
        {
            HelperBase.Save(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
        }

        /// <summary>
        /// Reads the settings again, so values another run has stored meanwhile (a refreshed
        /// token) are seen.
        /// </summary>
        public void Online()
        {
            HelperBase.Open(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
        }

        public bool DownloadEnded { get; set; }
        public int InvoiceDays { get; set; }
        public string RESTAccessToken { get; set; }
        public DateTime? RESTAccessTokenExpires { get; set; }
        public string RESTRefreshToken { get; set; }
        public DateTime? RESTRefreshTokenExpires { get; set; }
        public bool RESTSandbox { get; set; }
        public List<int> StatusPobrania { get; set; }
        public int ZamowieniaZPrzed { get; set; }
    }
}
