using System.Collections.Generic;

namespace bralaVik.Rejestry.Helpers
{
    /// <summary>
    /// The distributors' login settings of a shop.
    /// </summary>
    public class Logowanie
    {
        readonly string ConnStr;
        public string Rejestry { get; private set; }
        readonly int? IdUstawienia;

        internal List<HelpersRejestry.MapRegistry> Maps = new List<HelpersRejestry.MapRegistry>()
        {
            new HelpersRejestry.MapRegistry() { Name = "UMatterhorn", DBName = "UMatterhorn", Koduj = false, TypeValue = "string" },
        };

        /// <summary>
        /// Loads the "Logowanie" settings of programName for the shop idUstawienia.
        /// </summary>
        public Logowanie(string connStr, string programName, int idUstawienia)
        {
            this.Rejestry = HelpersRejestry.GetRegistry(programName, "Logowanie");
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

        public string UMatterhorn { get; set; }
    }
}
