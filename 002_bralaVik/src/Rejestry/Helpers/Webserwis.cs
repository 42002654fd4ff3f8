/*
 * Keeps the settings of a shop's web service connection under the program's "Webserwis" section.
 * It can be opened in two ways. Per shop, the section comes from the program name and "Webserwis"
 * and the shop id is kept. Per marketplace, the marketplace number also goes into GetRegistry and
 * the shop id is null. Save and Online rebuild the same Input from the readonly fields, so later
 * writes and re-reads address the section chosen when the instance was built. Online may be called
 * repeatedly on one instance to read the stored values again.
 */
using System.Collections.Generic;

namespace bralaVik.Rejestry.Helpers
{
    /// <summary>
    /// The connection to a shop: its web service type and address, the credentials and tokens, the sandbox switch and the warehouses it uses.
    /// </summary>
    public class Webserwis
    {
        readonly string ConnStr;
        readonly string Rejestry;
        /// <summary>
        /// Nullable because the marketplace constructor sets it to null, while the shop constructor
        /// always stores the given id.
        /// </summary>
        readonly int? IdUstawienia;

        /// <summary>
        /// There are sixteen entries, one per property below, each with the property's name.
        /// BasicAuth and Sandbox are "bool", Magazyn2 and MagazynId are "long", and the rest are
        /// "string". Koduj is set for BasicLogin, BasicPwd, ClientSecret, Login, Pwd and TokenDate.
        /// </summary>
        internal List<HelpersRejestry.MapRegistry> Maps = new List<HelpersRejestry.MapRegistry>()
        {
            new HelpersRejestry.MapRegistry() { Name = "BasicAuth", DBName = "BasicAuth", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "BasicLogin", DBName = "BasicLogin", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "BasicPwd", DBName = "BasicPwd", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "ClientID", DBName = "ClientID", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "ClientSecret", DBName = "ClientSecret", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "CodeAuth", DBName = "CodeAuth", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "dataInstalacjiWebserwisu", DBName = "dataInstalacjiWebserwisu", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Login", DBName = "Login", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Magazyn2", DBName = "Magazyn2", Koduj = false, TypeValue = "long" },
            new HelpersRejestry.MapRegistry() { Name = "MagazynId", DBName = "MagazynId", Koduj = false, TypeValue = "long" },
            new HelpersRejestry.MapRegistry() { Name = "Pwd", DBName = "Pwd", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Sandbox", DBName = "Sandbox", Koduj = false, TypeValue = "bool" },
            new HelpersRejestry.MapRegistry() { Name = "Serwis", DBName = "Serwis", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "Source", DBName = "Source", Koduj = false, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "TokenDate", DBName = "TokenDate", Koduj = true, TypeValue = "string" },
            new HelpersRejestry.MapRegistry() { Name = "typWebserwisu", DBName = "typWebserwisu", Koduj = false, TypeValue = "string" },
        };

        /// <summary>
        /// Loads the "Webserwis" settings of programName for the shop idUstawienia.
        /// </summary>
        public Webserwis(string connStr, string programName, int idUstawienia)
        {
            this.Rejestry = HelpersRejestry.GetRegistry(programName, "Webserwis");
            this.IdUstawienia = idUstawienia;
            this.ConnStr = connStr;
            HelperBase.Open(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
        }

        /// <summary>
        /// Loads the "Webserwis" settings of programName for one marketplace; as with Delivery,
        /// these are kept per marketplace and not per shop.
        /// </summary>
        public Webserwis(string connStr, string programName, int idUstawienia, int marketPlace)
        {
            // Unlike the shop constructor, this passes the marketplace number to GetRegistry as a
            // third argument, so the section depends on the marketplace.
            this.Rejestry = HelpersRejestry.GetRegistry(programName, "Webserwis", marketPlace);
            // With a null shop id, Open, Save and Online on this instance are all called without a
            // shop, only with the marketplace section.
            this.IdUstawienia = null;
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
            // The Input is the same as the one the constructor built, so a marketplace instance
            // re-reads its marketplace section and a shop instance its shop.
            HelperBase.Open(new HelperBase.Input() { ConnStr = this.ConnStr, IdUstawienia = this.IdUstawienia, Maps = this.Maps, Rejestry = this.Rejestry }, this);
        }

        public bool BasicAuth { get; set; }
        public string BasicLogin { get; set; }
        public string BasicPwd { get; set; }
        public string ClientID { get; set; }
        public string ClientSecret { get; set; }
        public string CodeAuth { get; set; }
        public string dataInstalacjiWebserwisu { get; set; }
        public string Login { get; set; }
        public long Magazyn2 { get; set; }
        public long MagazynId { get; set; }
        public string Pwd { get; set; }
        public bool Sandbox { get; set; }
        public string Serwis { get; set; }
        public string Source { get; set; }
        public string TokenDate { get; set; }
        /// <summary>
        /// Holds web service type names as stored, such as wTypWebserwisu.shopGold.
        /// </summary>
        public string typWebserwisu { get; set; }
    }
}
