using System.Collections.Generic;

namespace bralaVik.Rejestry.Helpers
{
    /// <summary>
    /// Where the shop's web service files were installed.
    /// </summary>
    public class Install
    {
        readonly string ConnStr;
        readonly string Rejestry;
        readonly int? IdUstawienia;

        internal List<HelpersRejestry.MapRegistry> Maps = new List<HelpersRejestry.MapRegistry>()
        {
            new HelpersRejestry.MapRegistry() { Name = "Sciezka", DBName = "Sciezka", Koduj = false, TypeValue = "string" },
        };

        /// <summary>
        /// Loads the "Install" settings of programName for the shop idUstawienia.
        /// </summary>
        public Install(string connStr, string programName, int idUstawienia)
        {
            this.Rejestry = HelpersRejestry.GetRegistry(programName, "Install");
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

        public string Sciezka { get; set; }
    }
}
