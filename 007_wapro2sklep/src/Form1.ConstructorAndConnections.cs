/*
 * Builds the main form and provides the SQL Server connection plumbing the rest of the form relies
 * on. The constructor reads the command line, then derives installation state from settings
 * objects that OdpalUstawienia loads per shop id into the u* fields. Every connection string comes
 * from BuildConnectionString, which reads DbConfigParameters and decrypts stored credentials. The
 * Get* helpers open connections, add them to the shared lConnections list and return null on
 * failure. MakeMenuUser then enables menu entries per user from access records, and evLog creates
 * a fresh event-log helper on each call.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using Telerik.WinControls;
using allegro_api;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using ixraLio;
using ixraLio.objekty;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxDefaultButton = System.Windows.Forms.MessageBoxDefaultButton;
using RadButton = Telerik.WinControls.UI.RadButton;
using RadRadioButton = Telerik.WinControls.UI.RadRadioButton;
using RadTextBox = Telerik.WinControls.UI.RadTextBox;
using ToggleState = Telerik.WinControls.Enumerations.ToggleState;
using wapro2sklep.model;
using bralaVik.Cryptography;
using Delivery = bralaVik.Rejestry.Helpers.Delivery;

namespace wapro2sklep
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            // Fields are given non-null defaults before InitializeComponent so that later code can
            // read them as empty values instead of null.
            _openDocument = OpenDocument.Orders;
            wersja = string.Empty;
            MyVersion = string.Empty;
            errMsg = string.Empty;
            sciezkaInstalacji = string.Empty;
            SklepKonfiguracja = string.Empty;
            ds = new System.Data.DataSet();
            MyPlaces = new List<MarketPlace>();
            MyShippings = new List<wapro2sklep.model.Shipping>();

            InitializeComponent();
            string[] args = Environment.GetCommandLineArgs();
            GetMyVersion();
            // Command-line handling runs after the version is known and before the connection
            // check below, so IsConnection and FirstRun are read in the state it leaves them.
            OdpalanieParametrow(args);

            if (IsConnection && !FirstRun)
            {
                if (uInstall != null && !string.IsNullOrEmpty(uInstall.Sciezka))
                {
                    sciezkaInstalacji = uInstall.Sciezka;
                }

                // nowaInstalacja becomes true only when a non-empty install path was found in the
                // Install settings; otherwise it is false.
                if (!string.IsNullOrEmpty(sciezkaInstalacji))
                    nowaInstalacja = true;
                else
                    nowaInstalacja = false;
            }

            // The hover timer is only created and wired here; each tick waits 4000 ms once the
            // timer is started elsewhere.
            hoverTimer = new System.Windows.Forms.Timer();
            hoverTimer.Interval = 4000;
            hoverTimer.Tick += HoverTimer_Tick;
        }

        /// <summary>
        /// Sets each top-level menu item and its drop-down items from AppAccesses rows matched by a
        /// hash of the item name. A matching row's IsEnable wins; with no row, only admins get the
        /// item enabled.
        /// </summary>
        private void
            MakeMenuUser(AppUser appUser)
        {
            try
            {
                using (emow2s myDb = new emow2s(GetConnStr("obvinia", 10)))
                {
                    var mylist = myDb.AppAccesses.Where(q => q.UserId == appUser.Id).ToList();

                    // Items named in filt skip the access check and are just made visible.
                    string[] filt = { "ConvertXmlToList" };
                    foreach (ToolStripItem item in menuStrip1.Items)
                    {
                        if (!filt.Contains(item.Name))
                        {
                            var sk = ixraLio.objekty.AB.plik.HashString(item.Name);

                            var access = mylist.Where(q => q.SK == sk).FirstOrDefault();
                            if (access != null)
                            {
                                item.Enabled = access.IsEnable;
                            }
                            else
                                item.Enabled = appUser.IsAdmin ? true : false;

                            // Every non-filtered top-level item is cast to ToolStripMenuItem; a
                            // non-menu item makes the cast throw, which ends the whole loop and is
                            // logged below.
                            foreach (ToolStripItem subitem in ((ToolStripMenuItem)item).DropDownItems)
                            {
                                var sk2 = ixraLio.objekty.AB.plik.HashString(subitem.Name);
                                var access2 = mylist.Where(q => q.SK == sk2).FirstOrDefault();
                                if (access2 != null)
                                {
                                    subitem.Enabled = access2.IsEnable;
                                }
                                else
                                    subitem.Enabled = appUser.IsAdmin ? true : false;
                            }


                        }
                        else
                            item.Visible = true;

                    }
                }
            }
            catch (Exception ex)
            {
                evLog().WriteEntry(
                    string.Format(@"#Centrum# Błąd na mecie {0}", ex.Message),
                    bralaVik.Helpers.New.EventType.Error);
            }
        }

        /// <summary>
        /// A new EventLogHelper is returned on every call. The error-to-system and error-to-DB
        /// flags come from uProdukty once settings are loaded, and both are true before that.
        /// </summary>
        internal EventLogHelper evLog()
        {
            if (uProdukty != null)
                return new
                    EventLogHelper(GetConnStr("obvinia", 10),
                        SklepId, @" #Centrum# ", uProdukty.errSystem,
                        uProdukty.errDB);
            else
                return new
                    EventLogHelper(
                        GetConnStr("obvinia", 10), SklepId, @" #Centrum# ",
                        true, true);
        }

        /// <summary>
        /// The settings objects are read with a 5-second connect timeout. checkWebConnection
        /// dereferences uProdukty, so it needs this method to have run first.
        /// </summary>
        public void OdpalUstawienia()
        {
            var connStr = GetConnStr("obvinia", 5);
            MyPlaces = SetMyPlaces(connStr, SklepId);
            MyShippings = SetMyShipping(connStr, SklepId);

            uWebserwis = new Webserwis(connStr, "Webserwis", SklepId);
            uLicencja = new Licencja(connStr, "Licencja", SklepId);
            uProdukty = new Produkty(connStr, "Produkty", SklepId);
            uAllegro = new Allegro(connStr, "Allegro", SklepId);
            uDB = new DB(connStr, "DB", SklepId);
            // With multiple databases configured, the chosen name is saved to the application
            // settings, so it survives a restart.
            if (uDB.dbMultiple && !string.IsNullOrEmpty(uDB.dbName))
            {
                Properties.Settings.Default.sqlBaza2 = uDB.dbName;
                Properties.Settings.Default.Save();
            }
            uDelivery = new Delivery(connStr, @"Delivery", SklepId);
            uInstall = new Install(connStr, @"Install", SklepId);
            uSMTP = new SMTP(connStr, @"SMTP", SklepId);
            uSMS = new SMS(connStr, @"SMS", SklepId);
            uMySQL = new MySQL(connStr, @"MySQL", SklepId);
            uObrazki = new Obrazki(connStr, @"Obrazki", SklepId);
            uFTP = new FTP(connStr, @"FTP", SklepId);

            ixraLio.webserwisy.UpdateUserAgent(SklepId.ToString());
        }

        public static int GetProgram()
        {
            return 3;
        }

        /// <summary>
        /// Opens a connection with the default string and returns its actual catalog name. This is
        /// SecondDatabaseName when that is set, otherwise DatabaseName. Exceptions from Open are
        /// not caught here.
        /// </summary>
        public static string GetERPDatabase()
        {
            var result = string.Empty;
            using (SqlConnection conn = new SqlConnection(GetConnStr()))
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

        public bool checkWebConnection()
        {
            return checkPol2Web.Sprawdz(uWebserwis, uLicencja, SklepId, 13, true, ProgramName, uProdukty.CzasPostoju,
                evLog(), GetConnStr("obvinia", 10), uProdukty.ErrorLogCmd);
        }

        public bool checkAllegroConnection()
        {
            // The result is cached in the nullable field, so only the first call contacts Allegro.
            // Later calls return that first answer, even if it was false.
            if (!czyJestPolaczenieAllegro.HasValue)
                czyJestPolaczenieAllegro = Connection.Check(new Wejscie()
                {
                    AppName = ProgramName,
                    ConnStrEmo = GetConnStr("obvinia", 10),
                    IdUstawienia = SklepId,
                    uAllegro = uAllegro
                });
            return czyJestPolaczenieAllegro.GetValueOrDefault();
        }

        /// <summary>
        /// With the default timeOut of 0, SqlClient waits without limit when opening. Every
        /// successful connection is added to lConnections; any failure returns null, so callers
        /// must check for null.
        /// </summary>
        public static SqlConnection GetConnemoDB(int timeOut = 0)
        {
            try
            {
                SqlConnection ccn = new SqlConnection(GetConnStr("prisabex", timeOut));
                ccn.Open();
                lConnections.Add(ccn);
                return ccn;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static SqlConnection GetConnERP()
        {
            try
            {
                SqlConnection ccn = new SqlConnection(GetConnStr());
                ccn.Open();
                lConnections.Add(ccn);
                return ccn;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static SqlConnection GetConnERP(string dbName)
        {
            try
            {
                SqlConnection ccn = new SqlConnection(GetConnStr(dbName));
                ccn.Open();
                lConnections.Add(ccn);
                return ccn;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns an empty string whenever the configured DatabaseName is blank, even if an
        /// explicit DatabaseName argument is given. Example: with no argument and
        /// SecondDatabaseName "B", InitialCatalog is "B". With argument "obvinia", it is "obvinia".
        /// </summary>
        public static string BuildConnectionString(int TimeOut, object DatabaseName = null)
        {
            DbConfigParameters m = new DbConfigParameters();

            if (string.IsNullOrWhiteSpace(m.DatabaseName))
            {
                return string.Empty;
            }

            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();

            builder.DataSource = m.Server;
            // PersistSecurityInfo keeps the user id and password readable in the ConnectionString
            // property after the connection opens.
            builder.PersistSecurityInfo = true;
            if (DatabaseName == null)
            {
                if (!string.IsNullOrEmpty(m.SecondDatabaseName))
                {
                    builder.InitialCatalog = m.SecondDatabaseName;
                }
                else
                {
                    builder.InitialCatalog = m.DatabaseName;
                }
            }
            else
            {
                builder.InitialCatalog = DatabaseName.ToString();
            }
            builder.ApplicationName = @"wapro2sklep";
            builder.ConnectTimeout = TimeOut;

            // Stored credentials are decrypted only for SQL authentication; Windows authentication
            // uses the process identity.
            if (m.IsWindowsAuthentication)
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.IntegratedSecurity = false;
                builder.UserID = CryptoDES.Decrypt(m.UserName, "YOUR_DES_KEY");
                builder.Password = CryptoDES.Decrypt(m.Password, "YOUR_DES_KEY");
            }

            return builder.ToString();
        }

        /// <summary>
        /// A call with no arguments binds to this overload and gets a 10-second timeout.
        /// </summary>
        public static string GetConnStr(int TimeOut = 10)
        {
            return BuildConnectionString(TimeOut);
        }

        /// <summary>
        /// The second parameter is used as the connect timeout, despite its name.
        /// GetConnStr("obvinia", 5) therefore targets catalog obvinia with a 5-second timeout.
        /// </summary>
        public static string GetConnStr(string database, int DbModel_ver = 10)
        {
            return BuildConnectionString(DbModel_ver, database);
        }
    }
}
