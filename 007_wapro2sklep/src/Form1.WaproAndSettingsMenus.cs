/*
 * Holds the main MDI window's menu handlers for opening the product, attribute, contractor, group,
 * status, error, linked-product and settings child forms. Most handlers follow one path:
 * checkWebConnection and IsLicense gate the action, then a child form gets connection strings from
 * GetConnStr or GetConnemoDB, the current SklepId and the window's shared settings objects
 * (uProdukty, uWebserwis, uFTP, uSMTP and others), becomes an MDI child and is shown. When the
 * gate fails, a warning names the connection failure first and the inactive license second. The
 * settings and database-connection handlers write state back into this window, reloading SklepId
 * and registry settings after their dialogs close. GetAllSettings and the static
 * IsModule/Is2sklep/IsB2B checks are helpers for these handlers.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using wapro2sklep.Formatki.Sklep;
using wapro2sklep.Formatki.Wapro;
namespace wapro2sklep
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opens the attribute mapping form for the current setting. The warehouse passed in is
        /// uProdukty.MagDoSklepu, and wTle carries the command-line Exit flag so the form can tell
        /// it is running unattended.
        /// </summary>
        private void cechyProduktówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // checkWebConnection runs even when IsLicense is false, so when both fail the
            // connection warning is the one shown, not the license warning.
            bool check = checkWebConnection();
            if (IsLicense && check==true)
            {
                int mag = uProdukty.MagDoSklepu;
                w_cechy frm = new w_cechy(GetConnStr(10), GetConnStr("", 10)) { IdUstawienia = SklepId, FirmaId = FirmaId, @MagazynId = mag };
                frm.MdiParent = this;
                frm.czyAtrybut = uProdukty.ExpAtrybut;
                frm.seperatorAtrybutu = uProdukty.SeparatorAtrybutu;
                frm.uProdukty = uProdukty;
                frm.uWebserwis = uWebserwis;
                frm.uFTP = uFTP;
                frm.evLog = evLog();
                frm.wTle = parametryLiniiPolecen.Exit;
                frm.Show();
            }
            else
            {
                // Reached when the license is inactive, the connection check failed, or both; the
                // connection message takes precedence.
                if (check == false)
                    MessageBox.Show("Brak połączenia z abonentem bezpieczna-nazwa-sklepu.pl", "Połączenie z internetem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Oprogramowanie nieaktywne", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the contractor form with the same license and connection gate; unlike the
        /// attribute form it gets no warehouse, FTP or background flag.
        /// </summary>
        private void kontrahentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool check = checkWebConnection();
            if (IsLicense && check==true)
            {
                w_konrahent frm = new w_konrahent(GetConnStr(10), GetConnStr("", 10)) { IdUstawienia = SklepId, FirmaId = FirmaId };
                frm.MdiParent = this;
                frm.evLog = evLog();
                frm.uProdukty = uProdukty;
                frm.uWebserwis = uWebserwis;
                frm.Show();
            }
            else
            {
                if (check == false)
                    MessageBox.Show("Brak połączenia z abonentem bezpieczna-nazwa-sklepu.pl", "Połączenie z internetem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Oprogramowanie nieaktywne", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns the id of every EMO_USTAWIENIA row whose smallcreator column equals engine, in
        /// the order the query returns them. A null engine is sent as an empty string rather than
        /// DBNull, so it matches rows with an empty value, not rows holding NULL. Any exception is
        /// caught and logged, and the method then returns whatever list it has, usually empty, so
        /// callers cannot tell a failure from a match of zero rows.
        /// </summary>
        private List<int> GetAllSettings(string engine)
        {
            List<int> lista = new List<int>();
            int id = 0;
            SqlConnection sqlCon = null;
            try
            {
                using (sqlCon = new SqlConnection(GetConnStr("", 10)))
                {
                    sqlCon.Open();
                    // Open either succeeds or throws, so the query runs only on an open connection
                    // and an exception skips straight to the catch block.
                    if (sqlCon.State == ConnectionState.Open)
                    {
                        string SQLstr = "SELECT id FROM EMO_USTAWIENIA WHERE smallcreator = @engine";
                        using (SqlCommand cmd = new SqlCommand(SQLstr, sqlCon))
                        {
                            cmd.CommandType = CommandType.Text;
                            cmd.Parameters.AddWithValue("@engine", engine ?? string.Empty);
                            DataTable tabela = new DataTable();
                            SqlDataAdapter da = new SqlDataAdapter(cmd);
                            da.Fill(tabela);
                            foreach (DataRow row in tabela.Rows)
                            {
                                // TryParse sets id to 0 when the value does not parse, so such a
                                // row adds a 0 to the list instead of being skipped.
                                int.TryParse(row["id"].ToString(), out id);
                                lista.Add(id);
                            }
                        }
                        // The using block disposes the connection anyway; this Close only matters
                        // if the connection object is kept beyond the block.
                        sqlCon.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Writing to the System log needs an event source; if WriteEntry fails here, that
                // failure is ignored so the list is still returned.
                try
                {
                    using (EventLog eventLog = new EventLog())
                    {
                        eventLog.Log = "System";
                        eventLog.WriteEntry(string.Format("GetAllSettings : {0}", e.Message), EventLogEntryType.Error);
                    }
                }
                catch (Exception)
                {
                }
            }
            return lista;

        }
        /// <summary>
        /// Opens the linked-products form. When uProdukty.PowiazaneAllSettings is set, the form
        /// works across every setting registered for the current webservice type; otherwise it
        /// works on the current SklepId only.
        /// </summary>
        private void powiazaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool check = checkWebConnection();
            if (IsLicense && check==true)
            {
                string nazwa = uProdukty.SklepNazwaProduktu;
                string symbol = uProdukty.SklepSymbolProduktu;
                bool allSettings = uProdukty.PowiazaneAllSettings;
                List<int> Ids = new List<int>();
                if (allSettings)
                {
                    // Collects every setting id whose smallcreator matches
                    // uWebserwis.typWebserwisu; if the query fails the list comes back empty.
                    Ids = GetAllSettings(uWebserwis.typWebserwisu);
                }
                else
                {
                    // In single-setting mode the list holds only the current id, but it is not
                    // handed to the form as SklepIds.
                    Ids.Add(SklepId);
                }

                ixraLio.formatki.erp_powiazane frm = new ixraLio.formatki.erp_powiazane(GetConnStr(10), GetConnStr("", 10)) { evLog = evLog() };
                frm.EmoBaza = "";
                frm.Webserwis = "";
                frm.App = "";
                frm.SklepId = SklepId;
                frm.uWebserwis = uWebserwis;
                frm.uProdukty = uProdukty;
                frm.CheckSlave = uProdukty.ProductCheckSlave;
                frm.RemoveSlave = uProdukty.ProductRemoveSlave;
                // The form gets the collected ids only in all-settings mode; in single-setting
                // mode it receives an empty list and relies on SklepId instead.
                frm.SklepIds = (allSettings == true) ? Ids : new System.Collections.Generic.List<int>();
                frm.MdiParent = this;
                // A null name column is normalised to an empty string so the form never receives
                // null.
                frm.KolumnaNazwa = string.IsNullOrEmpty(nazwa) ? "" : nazwa;
                // Removes every occurrence of "olumnS_" from the configured symbol column; for
                // example "KolumnS_Symbol" becomes "KSymbol".
                frm.KolumnaSymbol = string.IsNullOrEmpty(symbol) ? "" : symbol.Replace("olumnS_", string.Empty);
                frm.MagazynId = uProdukty.MagDoSklepu.ToString();
                // The export, symbol and display queries come from configuration, looked up by the
                // current program id and the key names shown, so they can be changed without
                // rebuilding.
                frm.QueryEksport = lormeVan.Get.Query.ConfigurationManager.GetWartosc(GetProgram(),"QueryErpEksport");
                frm.QuerySymbol = lormeVan.Get.Query.ConfigurationManager.GetWartosc(GetProgram(), "QueryErpSymbol");
                frm.QueryShow = lormeVan.Get.Query.ConfigurationManager.GetWartosc(GetProgram(), "QueryErpShow");
                // Builds the insert text handed to the form, which copies a matching symbol from
                // the Towary table into EMO__ARTYKUL unless that item id is already present there.
                frm.QueryInsert = String.Format("INSERT INTO [EMO__ARTYKUL] (TW_Symbol, TW_IdSeria, TW_JestUsluga) " + //ID_MAGAZYNU, IdSklepu, IdSklepuMulti, RemoveLinkedProduct
                                                "SELECT TOP 1 [TW_Symbol], '-15', [TW_JestUslugaIlocTyp] FROM [CDN].[Towary] WHERE TW_Symbol = '@ean' " +
                                                "AND TW_IdTowar NOT IN (SELECT TW_IdTowar FROM [EMO__ARTYKUL]) ", new object[] {
                                                    frm.MagazynId,
                                                    SklepId,
                                                    string.Join(",", Ids),
                                        uProdukty.RemoveLinkedProduct==true?string.Format("AND IdSklepuMulti NOT IN ({0})", string.Join(",", Ids)):string.Empty
                                                });
                frm.Show();
            }
            else
            {
                if (check == false)
                    MessageBox.Show("Brak połączenia z abonentem bezpieczna-nazwa-sklepu.pl", "Połączenie z internetem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Oprogramowanie nieaktywne", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Opens the virtual-items form with no license or connection check. The connection strings
        /// go in the opposite order from the other handlers, and the warehouse comes from
        /// GetMagazynId rather than uProdukty.MagDoSklepu.
        /// </summary>
        private void WirtualneStripMenuItem_Click(object sender, EventArgs e)
        {
            new allegro_api.Formatki.Allegro.a_wirtualne(GetConnStr("", 10), GetConnStr(10), string.Empty) {
                IdProgramu = GetProgram(),
                IdUstawienia = SklepId,
                MagazynId = GetMagazynId().ToString(),
                KolumnaNazwa = uProdukty.SklepNazwaProduktu,
                KolumnaSymbol = uProdukty.SklepSymbolProduktu,
                eventLog = evLog(),
                MdiParent = this
            }.Show();
        }

        /// <summary>
        /// Lets the user change the database connection. The connection string is captured before
        /// the modal dialog and compared after it, so the app reloads its settings only when the
        /// connection actually changed.
        /// </summary>
        private void polaczenieZBazaDanychToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application parameters describe this program's database to the connection library:
            // its name, the main and EMO databases, multi-database mode and the current setting
            // id.
            calbetro.Connection.Connection.Configuration.ApplicationParameters appParameters = new calbetro.Connection.Connection.Configuration.ApplicationParameters()
            {
                AppName = "wapro2sklep",
                DB = "small_wapro",
                dbMultiple = "true",
                IdUstawienia = SklepId,
                BazaEmo = "EMO",
                DBName = "wapro",

            };
            calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters dbParameters = new DbConfigParameters();
            calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters dbParametersDefault
                = new DbConfigParametersDefault();

            // Combines the user, default and application parameters into the configuration that
            // the dialog edits.
            calbetro.Connection.Connection.Configuration.IDbConnectionConfiguration dbSettings = new calbetro.Connection.Connection.Configuration.DbConnectionConfiguration(
                dbParameters, dbParametersDefault, appParameters);
            calbetro.Connection.Connection.Helpers.ConnectionStringHelper.GetDataBaseName(dbSettings, appParameters, 10);

            // Snapshot taken before the dialog; ShowDialog blocks, so the comparison below always
            // sees the value after the user has closed it.
            string actLink = GetConnStr(10);

            bool upMultiple = uDB.dbMultiple;
            // Multi-database mode is offered only when a database name is set; an empty name
            // forces it off whatever uDB.dbMultiple says.
            if (String.IsNullOrEmpty(uDB.dbName)) upMultiple = false;
            calbetro.Connection.Formatka.dbConfig frm = new calbetro.Connection.Formatka.dbConfig(dbSettings, appParameters, dbParameters, uProdukty, upMultiple, false);
            frm.ShowDialog();

            if (GetConnStr(10) != actLink)
            {
                // Only reached when the ERP connection string read after the dialog differs from
                // the one read before it. The new connection is opened as a test; the settings
                // reload only when it succeeds, otherwise the stop message is shown and the main
                // window closes.
                string errMsg;
                IsConnection = calbetro.Connection.Connection.Helpers.ConnectionHelper.CheckConnection(GetConnStr(10), out errMsg);

                if (IsConnection == false)
                {
                    MessageBox.Show(this, "Włącz usługę połączeń synchronizowanych lub zmień ustawienia sędzego.", "Błąd połączenia.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.Close();
                }
                else
                {
                    // Reloads the default settings for the new database and makes their id the
                    // current SklepId, then refreshes the window text.
                    SklepId = ZaladujUstawieniaDomyslne();
                    SetUstawienieId(SklepId);
                    SetText();
                }
            }
        }

        /// <summary>
        /// Opens the group-to-category mapping form; along with the warehouse it passes
        /// uProdukty.MapKatAsort, which selects mapping by assortment.
        /// </summary>
        private void grupyVsKategorieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool check = checkWebConnection();
            if (IsLicense && check==true)
            {
                w_grupa frm = new w_grupa(GetConnStr(10), GetConnStr("", 10));
                frm.IdUstawienia = SklepId;
                frm.MdiParent = this;
                frm.FirmaId = FirmaId;
                frm.evLog = evLog();
                frm.MagazynId = uProdukty.MagDoSklepu;
                frm.czyKatAsortyment = uProdukty.MapKatAsort;
                frm.uWebserwis = uWebserwis;
                frm.uProdukty = uProdukty;
                frm.Show();
            }
            else
            {
                if (check == false)
                    MessageBox.Show("Brak połączenia z abonentem bezpieczna-nazwa-sklepu.pl", "Połączenie z internetem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Oprogramowanie nieaktywne", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Opens the error list with no license or connection check, so errors stay viewable when
        /// the software is inactive or offline. It uses the EMO connection from GetConnemoDB(0),
        /// not GetConnStr.
        /// </summary>
        private void błedyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            w_error frm = new w_error(GetConnemoDB(0));
            frm.IdUstawienia = SklepId;
            // Formats the running assembly version as four dot-separated parts, for example
            // 1.2.3.4.
            frm.Version = string.Format("{0}.{1}.{2}.{3}", version.Major.ToString(), version.Minor.ToString(), version.Build.ToString(), version.Revision.ToString());
            frm.uLicense = uLicencja;
            frm.uWebserwis = uWebserwis;
            frm.MdiParent = this;
            frm.Show();
        }

        /// <summary>
        /// Opens the product export form. Besides the shared settings objects it receives the
        /// command-line options, so a run started with parameters can export without user input.
        /// </summary>
        private void produktyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool check = checkWebConnection();
            if (IsLicense && check==true)
            {
                // The form gets the GetConnStr connection and the EMO connection from
                // GetConnemoDB(0), not the pair used by most other handlers.
                w_produkty frm = new w_produkty
                    (GetConnStr(10),
                     GetConnemoDB(0))
                {
                    IdUstawienia = SklepId,
                    IdProgramu = GetProgram(),
                    AddOnlyNewProduct = uProdukty.AddOnlyNewProduct,
                    FirmaId = FirmaId,
                    uProdukty = uProdukty,
                    uWebserwis = uWebserwis,
                    GroupCheck = uProdukty.GroupCheck,
                    uObrazki = uObrazki,
                    SKUs = parametryLiniiPolecen.SKUs,
                    uFTP = uFTP,
                    uSMTP = uSMTP,
                    evLog = evLog(),
                    wTle = parametryLiniiPolecen.Exit,
                    // In background mode these keep what the command line gave (GetParametry).
                    MetodaAktualizacji = (int)parametryLiniiPolecen.Metoda,
                    BezZdjec = parametryLiniiPolecen.BezZdjec,
                    UsunImg = parametryLiniiPolecen.UsunZdjecia,
                    UkryjNiedostepne = parametryLiniiPolecen.UkryjNiedostepne,
                    UkryjNiezaktualizowane = parametryLiniiPolecen.UkryjNiezaktualizowane,
                    ProduktRoznica = parametryLiniiPolecen.ProduktyRoznica,
                    ProduktRoznicaJednostka = parametryLiniiPolecen.ProduktyRoznicaJednostka,
                    ProduktyRoznicaCzas = parametryLiniiPolecen.ProduktyRoznicaCzas,
                    CoAktualizowac = parametryLiniiPolecen.CoAktualizowac
                };

                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                if (check == false)
                    MessageBox.Show("Brak połączenia z abonentem bezpieczna-nazwa-sklepu.pl", "Połączenie z internetem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Oprogramowanie nieaktywne", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Opens the order status form, which also receives the SMTP and SMS settings; its second
        /// connection string is requested with 0 instead of the 10 used elsewhere.
        /// </summary>
        private void statusyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool check = checkWebConnection();
            if (IsLicense && check==true)
            {
                w_statusy frm = new w_statusy(GetConnStr(10), GetConnStr("", 0));
                frm.IdUstawienia = SklepId;
                frm.MdiParent = this;
                frm.uSMTP = uSMTP;
                frm.uWebserwis = uWebserwis;
                frm.uProdukty = uProdukty;
                frm.uSMS = uSMS;
                frm.evLog = evLog();
                frm.wTle = parametryLiniiPolecen.Exit;
                frm.Show();
            }
            else
            {
                if (check == false)
                    MessageBox.Show("Brak połączenia z abonentem bezpieczna-nazwa-sklepu.pl", "Połączenie z internetem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Oprogramowanie nieaktywne", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the attributes form, which needs only one connection string, the one from
        /// GetConnStr("", 10), and the current setting id.
        /// </summary>
        private void tSMIcechy_Click(object sender, EventArgs e)
        {
            bool check = checkWebConnection();
            if (IsLicense && check==true)
            {
                w_atrybuty frm = new w_atrybuty(GetConnStr("", 10)) { IdUstawienia = SklepId, evLog = evLog() };
                frm.MdiParent = this;
                frm.Show();
            }
            else
            {
                if (check == false)
                    MessageBox.Show("Brak połączenia z abonentem bezpieczna-nazwa-sklepu.pl", "Połączenie z internetem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Oprogramowanie nieaktywne", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reports whether the module license with code 21 is active for the given webservice. An
        /// active license still yields false when the webservice it was issued for differs; for
        /// example an active license issued for "A" and queried with "B" returns false.
        /// </summary>
        public static bool IsModuleBSW(string webserwis)
        {
            ResultLicense license = SprawdzLicencjeModule("WAPRO", 21);
            if (license.IsLicense && uLicencjaModule("WAPRO").Webserwis != webserwis) return false;
            return license.IsLicense;
        }
        /// <summary>
        /// Same rule as IsModuleBSW for the module license with code 20: active and issued for the
        /// given webservice.
        /// </summary>
        public static bool IsModuleInvoice(string webserwis)
        {
            ResultLicense license = SprawdzLicencjeModule("WAPRO", 20);
            if (license.IsLicense && uLicencjaModule("WAPRO").Webserwis != webserwis) return false;
            return license.IsLicense;
        }
        /// <summary>
        /// Same rule for the program license checked with code 7; this one queries licenses under
        /// the program's own name.
        /// </summary>
        public static bool Is2sklep(string webserwis)
        {
            ResultLicense license = SprawdzLicencjeModule("wapro2sklep", 7);
            if (license.IsLicense && uLicencjaModule("wapro2sklep").Webserwis != webserwis) return false;
            return license.IsLicense;
        }
        /// <summary>
        /// Same rule for the license checked with code 28; the four checks differ only in license
        /// group and code.
        /// </summary>
        public static bool IsB2B(string webserwis)
        {
            ResultLicense license = SprawdzLicencjeModule("ZALVEVAN", 28);
            if (license.IsLicense && uLicencjaModule("ZALVEVAN").Webserwis != webserwis) return false;
            return license.IsLicense;
        }

        /// <summary>
        /// Opens the settings form after OdpalUstawienia has run. Each Enable flag is computed once
        /// from the license checks against uLicencja.Webserwis, so a license change while the form
        /// is open is not reflected in it.
        /// </summary>
        private void ustawieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OdpalUstawienia();
            s_ustawienia frm = new s_ustawienia(GetConnStr(10), GetConnStr("", 10), SklepId)
            {
                 uDB = uDB,
                 uFTP = uFTP,
                 EnableB2B = IsB2B(uLicencja.Webserwis),
                 EnableModuleInvoice = IsModuleInvoice(uLicencja.Webserwis),
                 EnableBSW = IsModuleBSW(uLicencja.Webserwis),
                 EnableModule2sklep =Is2sklep(uLicencja.Webserwis),
                 uLicencja = uLicencja,
                 uObrazki = uObrazki,
                 uProdukty = uProdukty,
                 uSMS = uSMS,
                 uSMTP = uSMTP,
                 uWebserwis = uWebserwis,
                 FirmaId = FirmaId,
                 evLog = evLog()
            };

            frm.MdiParent = this;
            frm.Show();

            // The form is modeless, so subscribing after Show still catches the close;
            // Pro_FormClosed then applies whatever the user changed.
            frm.FormClosed += new FormClosedEventHandler(Pro_FormClosed);
        }

        /// <summary>
        /// Runs when the settings form closes. The invoice and receipt menus are shown or hidden
        /// for the current webservice type, and the active setting is switched when the form chose
        /// a different SklepId or asked for a registry reload.
        /// </summary>
        private void Pro_FormClosed(object sender, FormClosedEventArgs e)
        {
            s_ustawienia frm = (s_ustawienia)sender;
            tStMIInvoice.Visible = ixraLio.Eksport.zamowienia.IsInvoice(uWebserwis.typWebserwisu);
            tStMIReceipts.Visible = ixraLio.Eksport.zamowienia.IsReceipts(uWebserwis.typWebserwisu);

            // Nothing is reloaded unless the chosen id differs or ReloadRegistry is set, so
            // closing without changes keeps the current state.
            if (SklepId != frm.ChangeSklepId || frm.ReloadRegistry == true)
            {
                SetUstawienieId(frm.ChangeSklepId);
            }
        }

        /// <summary>
        /// Opens the quick product update only after the user confirms a Yes/No warning; answering
        /// No does nothing and shows no further message.
        /// </summary>
        private void produktyToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            bool check = checkWebConnection();
            if (IsLicense && check==true)
            {
                if (MessageBox.Show(this, "Zostaną zaktualizowane wszystkie produkty, dla których tylko Cena, Stan magazynowy lub Nazwa zostały zmienione w ERP lub sklepie.", "Aktualizacja produktów!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {

                    s_produkty frm = new s_produkty(GetConnStr(10), GetConnemoDB(0));
                    frm.IdUstawienia = SklepId;
                    frm.FirmaId = FirmaId;
                    frm.uProdukty = uProdukty;
                    frm.uLicencja = uLicencja;
                    frm.uObrazki = uObrazki;
                    frm.uProdukty = uProdukty;
                    frm.uWebserwis = uWebserwis;
                    frm.SKUs = parametryLiniiPolecen.SKUs;
                    frm.evLog = evLog();
                    // The webservice type is passed separately as well as inside uWebserwis.
                    frm.typWebserwisu = uWebserwis.typWebserwisu;
                    frm.MdiParent = this;
                    frm.Show();
                }
            }
            else
            {
                if (check == false)
                    MessageBox.Show("Brak połączenia z abonentem bezpieczna-nazwa-sklepu.pl", "Połączenie z internetem", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show("Oprogramowanie nieaktywne", "Ostrzeżenie", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Opens the shop HTTP connection form. uWebserwis is rebuilt from the "Webserwis" registry
        /// entry of the current setting first, so the form and the rest of this window share fresh
        /// values; the version is passed in three parts, for example 1.2.3.
        /// </summary>
        private void połaczenieToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var version = Assembly.GetExecutingAssembly().GetName().Version;
            string wersjsoft = string.Format("{0}.{1}.{2}", version.Major.ToString(), version.Minor.ToString(), version.Build.ToString());
            uWebserwis = new bralaVik.Rejestry.Helpers.Webserwis(GetConnStr("", 10), "Webserwis", SklepId);
            ixraLio.formatki.sklep_http frm = new ixraLio.formatki.sklep_http(SklepId, GetConnStr("", 10), uProdukty.ErrorLogCmd) { uWebserwis = uWebserwis, evLog = evLog(), uLicencja = uLicencja };
            frm.IdSoftu = 13;
            frm.WersjaSoftu = wersjsoft;
            frm.Widok_Zrodla = true;
            frm.HelpSubiekt = true;
            frm.ModRewrite = true;
            frm.MdiParent = this;
            frm.softName = "";
            // The form's timeout comes from uProdukty.CzasPostoju.
            frm.TimeOut = uProdukty.CzasPostoju;
            frm.Show();

        }
    }
}
