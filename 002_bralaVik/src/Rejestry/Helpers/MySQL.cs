/*
 * Holds one shop's MySQL connection settings, read from and written back to the settings store
 * under the program's "MySQL" section. The constructor fixes the section path, the shop id and the
 * connection string. It then passes them with the Maps list and this instance to HelperBase.Open.
 * Save sends the same four values to HelperBase.Save, so a change goes back to the place it was
 * read from.
 */
using System.Collections.Generic;

namespace bralaVik.Rejestry.Helpers
{
    /// <summary>
    /// The shop's own MySQL database, for engines the program reaches directly.
    /// </summary>
    public class MySQL
    {
        readonly string ConnStr;
        readonly string Rejestry;
        readonly int? IdUstawienia;

        /// <summary>
        /// Each entry's Name is one of the properties below, and its TypeValue is that property's
        /// type: "int" for Port and "string" for the rest. Koduj is set only for KluczSote, Pwd and
        /// User, so a new setting needs both a property and a matching entry here.
        /// </summary>
        internal List<HelpersRejestry.MapRegistry> Maps = new List<HelpersRejestry.MapRegistry>()
        {
            new HelpersRejestry.MapRegistry() { Name = "Host", DBName = "Host", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "KluczSote", DBName = "KluczSote", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Port", DBName = "Port", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "Prefix", DBName = "Prefix", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Pwd", DBName = "Pwd", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Schema", DBName = "Schema", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "User", DBName = "User", Koduj = true, TypeValue = "string" },
        };

        /// <summary>
        /// Loads the "MySQL" settings of programName for the shop idUstawienia.
        /// </summary>
        public MySQL(string connStr, string programName, int idUstawienia)
        {
            // The section path is built once from the program name plus "MySQL" and is kept in a
            // readonly field that Save reuses.
            this.Rejestry = HelpersRejestry.GetRegistry(programName, "MySQL");
            this.IdUstawienia = idUstawienia;
            this.ConnStr = connStr;
            // All three fields are set before this call because the Input handed to Open is built
            // from them.
            HelperBase.Open(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
        }

        /// <summary>
        /// Writes the properties back to the settings they were loaded from.
        /// </summary>
        public void Save()
        {
            HelperBase.Save(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
        }

        public string Host { get; set; }
        public string KluczSote { get; set; }
        public int Port { get; set; }
        public string Prefix { get; set; }
        public string Pwd { get; set; }
        public string Schema { get; set; }
        public string User { get; set; }
    }
}
