/*
 * Keeps a shop's SMS gateway settings under the program's "SMS" section. The constructor stores
 * the section path, the shop id and the connection string, then loads the values through
 * HelperBase.Open. Save writes them back through HelperBase.Save with an Input built from the same
 * readonly fields, so both calls address one section and one shop.
 */
using System.Collections.Generic;

namespace bralaVik.Rejestry.Helpers
{
    /// <summary>
    /// The SMS gateway account that sends notifications to customers.
    /// </summary>
    public class SMS
    {
        readonly string ConnStr;
        readonly string Rejestry;
        readonly int? IdUstawienia;

        /// <summary>
        /// Name in each entry matches a property below. Eco and On are typed "bool" like their
        /// properties, the rest "string", and only Login has Koduj set.
        /// </summary>
        internal List<HelpersRejestry.MapRegistry> Maps = new List<HelpersRejestry.MapRegistry>()
        {
            new HelpersRejestry.MapRegistry() { Name = "Eco", DBName = "Eco", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "Login", DBName = "Login", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Name", DBName = "Name", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Numer", DBName = "Numer", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "On", DBName = "On", Koduj = false, TypeValue = "bool" },
        };

        /// <summary>
        /// Loads the "SMS" settings of programName for the shop idUstawienia.
        /// </summary>
        public SMS(string connStr, string programName, int idUstawienia)
        {
            this.Rejestry = HelpersRejestry.GetRegistry(programName, "SMS");
            this.IdUstawienia = idUstawienia;
            this.ConnStr = connStr;
            // This runs after the fields are assigned, since the Input is built from them.
            HelperBase.Open(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
        }

        /// <summary>
        /// Writes the properties back to the settings they were loaded from.
        /// </summary>
        public void Save()
        {
            HelperBase.Save(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
        }

        public bool Eco { get; set; }
        public string Login { get; set; }
        public string Name { get; set; }
        public string Numer { get; set; }
        public bool On { get; set; }
    }
}
