using System.Collections.Generic;

namespace bralaVik.Rejestry.Helpers
{
    /// <summary>
    /// The ERP database the shop works with, and whether it works with several.
    /// </summary>
    public class DB
    {
        readonly string ConnStr;
        readonly string Rejestry;
        readonly int? IdUstawienia;

        internal List<HelpersRejestry.MapRegistry> Maps = new List<HelpersRejestry.MapRegistry>()
        {
            new HelpersRejestry.MapRegistry() { Name = "dbMultiple", DBName = "dbMultiple", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "dbName", DBName = "dbName", Koduj = false, TypeValue = "string" },
        };

        /// <summary>
        /// Loads the "DB" settings of programName for the shop idUstawienia.
        /// </summary>
        public DB(string connStr, string programName, int idUstawienia)
        {
            this.Rejestry = HelpersRejestry.GetRegistry(programName, "DB");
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

        public bool dbMultiple { get; set; }
        public string dbName { get; set; }
    }
}
