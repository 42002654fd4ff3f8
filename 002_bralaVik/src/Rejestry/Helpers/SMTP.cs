/*
 * Keeps the mail server settings of one shop under the program's "SMTP" section. The constructor
 * fixes the section path, the shop id and the connection string in readonly fields and loads the
 * properties through HelperBase.Open, passing the Maps list and this instance. Save rebuilds the
 * same Input for HelperBase.Save. An instance can therefore only write back to the section and
 * shop it was created for.
 */
using System.Collections.Generic;

namespace bralaVik.Rejestry.Helpers
{
    /// <summary>
    /// The mail server the program sends reports and documents through.
    /// </summary>
    public class SMTP
    {
        readonly string ConnStr;
        readonly string Rejestry;
        readonly int? IdUstawienia;

        /// <summary>
        /// There are ten entries, one per property, each with the property's name. Port is "int";
        /// SMTPSSL, SMTPTLS and InnyPriorytetWysylkiEmail are "bool"; the rest are "string". Koduj
        /// is set only for Pwd and User.
        /// </summary>
        internal List<HelpersRejestry.MapRegistry> Maps = new List<HelpersRejestry.MapRegistry>()
        {
            new HelpersRejestry.MapRegistry() { Name = "Host", DBName = "Host", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Mail", DBName = "Mail", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Port", DBName = "Port", Koduj = false, TypeValue = "int" },
            new HelpersRejestry.MapRegistry() { Name = "Pwd", DBName = "Pwd", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Signature", DBName = "Signature", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "SMTPSSL", DBName = "SMTPSSL", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "SMTPTLS", DBName = "SMTPTLS", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "To", DBName = "To", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "User", DBName = "User", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "InnyPriorytetWysylkiEmail", DBName = "InnyPriorytetWysylkiEmail", Koduj = false, TypeValue = "bool" },
        };

        /// <summary>
        /// Loads the "SMTP" settings of programName for the shop idUstawienia.
        /// </summary>
        public SMTP(string connStr, string programName, int idUstawienia)
        {
            this.Rejestry = HelpersRejestry.GetRegistry(programName, "SMTP");
            this.IdUstawienia = idUstawienia;
            this.ConnStr = connStr;
            // Open is given this instance after all three fields are set, because its Input is
            // built from them.
            HelperBase.Open(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
        }

        /// <summary>
        /// Writes the properties back to the settings they were loaded from.
        /// </summary>
        public void Save()
        {
            // The section path and shop id reused here were fixed in the constructor and cannot
            // change afterwards.
            HelperBase.Save(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
        }

        public string Host { get; set; }
        public string Mail { get; set; }
        public int Port { get; set; }
        public string Pwd { get; set; }
        public string Signature { get; set; }
        /// <summary>
        /// SMTPSSL and SMTPTLS are separate flags; nothing in this class keeps them from both being
        /// true.
        /// </summary>
        public bool SMTPSSL { get; set; }
        public bool SMTPTLS { get; set; }
        public string To { get; set; }
        public string User { get; set; }
        public bool InnyPriorytetWysylkiEmail { get; set; }
    }
}
