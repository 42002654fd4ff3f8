using System.Collections.Generic;

namespace bralaVik.Rejestry.Helpers
{
    /// <summary>
    /// The licence data a shop was registered with (user, password, the web service and shop type it covers, date). Whether the licence is valid is decided by the licence server, not here.
    /// </summary>
    public class Licencja
    {
        readonly string ConnStr;
        readonly string Rejestry;
        readonly int? IdUstawienia;

        internal List<HelpersRejestry.MapRegistry> Maps = new List<HelpersRejestry.MapRegistry>()
        {
            new HelpersRejestry.MapRegistry() { Name = "Data", DBName = "Data", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Pwd", DBName = "Pwd", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "TypSklepu", DBName = "TypSklepu", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "User", DBName = "User", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Webserwis", DBName = "Webserwis", Koduj = false, TypeValue = "string" },
        };

        /// <summary>
        /// Loads the "Licencja" settings of programName for the shop idUstawienia.
        /// </summary>
        public Licencja(string connStr, string programName, int idUstawienia)
        {
            this.Rejestry = HelpersRejestry.GetRegistry(programName, "Licencja");
            this.IdUstawienia = idUstawienia;
            this.ConnStr = connStr;
            HelperBase.Open(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
        }

        /// <summary>
        /// Loads the "Licencja" settings that programName keeps for one module (rejestry, e.g.
        /// "WAPRO"): a section of their own under the program's licence settings, for the shop
        /// idUstawienia.
        /// </summary>
        public Licencja(string connStr, string programName, int idUstawienia, string rejestry)
        {
            this.Rejestry = HelpersRejestry.GetRegistry(HelpersRejestry.GetRegistry(programName, "Licencja"), rejestry);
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

        public string Data { get; set; }
        public string Pwd { get; set; }
        public string TypSklepu { get; set; }
        public string User { get; set; }
        public string Webserwis { get; set; }
    }
}
