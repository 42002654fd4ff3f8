using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using wapro2sklep.model;

namespace wapro2sklep
{
    /// <summary>
    /// Constants, statics and helpers that the other pieces of Form1 and the screens use.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// The name the program gives itself to the web service and to Allegro.
        /// </summary>
        private const string ProgramName = "wapro2sklep";

        /// <summary>
        /// The ERP's name of the payment the Allegro windows book orders under; none is set, so
        /// they use their own.
        /// </summary>
        private readonly string erpNazwaPlatnosci = string.Empty;

        /// <summary>
        /// The web address the version window's "WWW" link opens: the service address the
        /// messages of Form1.WaproAndSettingsMenus.cs name.
        /// </summary>
        public static string domena = "https://bezpieczna-nazwa-sklepu.pl";

        /// <summary>
        /// The registry entry the shop's web-service settings stand under, as Form1 loads its own
        /// (new Webserwis(connStr, "Webserwis", SklepId)).
        /// </summary>
        public static string typWebserwisu = "Webserwis";

        /// <summary>
        /// The registry entry the shop's product settings stand under (new Produkty(connStr,
        /// "Produkty", SklepId)).
        /// </summary>
        public static string uProduktyRejestr = "Produkty";

        /// <summary>
        /// The application the shop export reads its logins for (ixraLio.Eksport.Interface.Fabryka.PobierzDane).
        /// </summary>
        public static string uWWW = emo.Context.API.Front.Program.SklepContext;

        /// <summary>
        /// The BSW queue that orders go to (SetQueue), as the command line queues them.
        /// </summary>
        public static string TypeDoc_Orders = "BSWOrder";

        /// <summary>
        /// The shops whose orders are being fetched, shown on the orders window's waiting bar.
        /// </summary>
        public static List<string> lSklep = new List<string>();

        /// <summary>
        /// The name of the program's own database, read from an open connection the way
        /// GetERPDatabase reads the ERP's.
        /// </summary>
        public static string GetEmoDatabase()
        {
            var result = string.Empty;
            using (SqlConnection conn = new SqlConnection(GetConnStr("prisabex")))
            {
                conn.Open();
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    result = conn.Database;
                    conn.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// The database of the shop's tables (the emow2s model), as GetConnStr(database, timeout)
        /// takes it.
        /// </summary>
        public static class ConnectionType
        {
            public const string Sklep = DbSet.emow2s;
        }

        /// <summary>
        /// The database on the program's server that holds the shop cache (the emow2s model).
        /// </summary>
        public static class ClsConnection
        {
            public const string Server = DbSet.emow2s;
        }

        /// <summary>
        /// Checks the licence of a module (the licence entry named by module, program number
        /// software) the way CheckLicense checks the main one: the stored date must reach the date
        /// the licence service gives. Any failure, an unreachable service included, means no
        /// licence.
        /// </summary>
        public static ResultLicense SprawdzLicencjeModule(string module, int software)
        {
            var result = new ResultLicense();
            try
            {
                bralaVik.Rejestry.Helpers.Licencja licencja = uLicencjaModule(module);
                DateTime date = ParseLicenseDate(licencja.Data);
                DateTime data = ixraLio.objekty.licencje.GetDate(software, licencja);
                if (date >= data.Date)
                {
                    result.IsLicense = true;
                    result.Url = licencja.Webserwis;
                }
            }
            catch (Exception)
            {
                result.IsLicense = false;
            }
            return result;
        }

        /// <summary>
        /// Matches a stored menu entry against the top-level menu item whose name hashes to SK
        /// (MakeMenu).
        /// </summary>
        private sealed class TopMenuItemScope
        {
            public string SK;

            public bool IsStoredEntryOfItem(ViewModelAppMenuCheck entry)
            {
                return entry.Id == SK;
            }
        }

        /// <summary>
        /// Matches a stored menu entry against the drop-down item whose name hashes to SK2
        /// (MakeMenu).
        /// </summary>
        private sealed class DropDownItemScope
        {
            public string SK2;

            public bool IsStoredEntryOfDropDownItem(ViewModelAppMenuCheck entry)
            {
                return entry.Id == SK2;
            }
        }
    }
}
