/*
 * Runs the main window's startup sequence, which brings the application from an unchecked database
 * connection to a usable menu, and then does background upkeep. Form1_Load checks the connection
 * and offers the connection and first-run dialogs. It loads the default shop settings through
 * ZaladujUstawieniaDomyslne and handles the new-installation prompts and the user login. Finally
 * it starts either bwLiniaPolecen (command-line mode) or bWwersja. bWersja_DoWork installs the
 * database on a first run, checks the licence service for a newer version and runs the upgrade
 * SQL, then deletes old requests, event-log rows and report files. These steps share state through
 * form fields such as IsConnection, FirstRun, SklepId, errMsg, wersja and uInstall.
 */
using Microsoft.Win32.TaskScheduler;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Transactions;
using wapro2sklep.Formatki;
using wapro2sklep.model;
using RT = Telerik.WinControls.RadThemeManager;
using System.ServiceProcess;
using calbetro.Connection.Connection.Configuration;
using wapro2sklep.Properties;
using calbetro.Connection.Formatka;
using ixraLio.DataNew;
using ixraLio.objekty;
using calbetro.Connection.Connection;

namespace wapro2sklep
{
    public partial class Form1 : Form
    {

        #region Form methods
        /// <summary>
        /// In command-line mode (parametryLiniiPolecen.Exit set), the help setup, the installation
        /// prompts and the login are skipped, and bwLiniaPolecen runs instead of the menu setup and
        /// version check.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            if (!parametryLiniiPolecen.Exit)
            {
                // Help is attached only in interactive mode, opening the topic wstep.html.
                var helpProvider = new HelpProvider()
                {
                    HelpNamespace = nameof(wapro2sklep) + Extensions.Text.TheVeryMostimportantDLL()
                };
                helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
                helpProvider.SetHelpKeyword(this, "wstep.html");
            }


            // The menu stays disabled until the connection and shop settings are confirmed; it is
            // re-enabled only in the interactive branch further down.
            paczkiToolStripMenuItem.Visible = false;
            marketPlacebetaToolStripMenuItem.Visible = false;
            menuStrip1.Enabled = false;

            calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters dbConfigParameters = new DbConfigParameters();
            // A second database name from the configuration is blanked when the settings hold no
            // sqlBaza2, so both sources must name a second database for it to be used.
            if (!string.IsNullOrEmpty(dbConfigParameters.SecondDatabaseName) && string.IsNullOrEmpty(Properties.Settings.Default.sqlBaza2))
            {
                dbConfigParameters.SecondDatabaseName = string.Empty;
            }
            bool parametryPolaczeniaZmienione = false;
            // The connection wizard runs when there is no working connection, or when the server
            // or database name is empty.
            if (!IsConnection || dbConfigParameters.DatabaseName == string.Empty || dbConfigParameters.Server == string.Empty)
            {
                // When sqlCmd is set the wizard is not shown, and IsConnection and FirstRun keep
                // the values they had before.
                if (!sqlCmd)
                {
                    var appParameters = new calbetro.Connection.Connection.Configuration.ApplicationParameters()
                    {
                        AppName = "wapro2sklep",
                        DB = "Wapro2sklepEntities",
                        dbMultiple = "wapro2sklepEntities",
                        IdUstawienia = SklepId,
                        BazaEmo = "Settings",
                        DBName = "wapro2sklep"
                    };
                    calbetro.Connection.Connection.Configuration.IDbConnectionConfigurationParameters defaultDefaultDbConfigParameters = new DbConfigParametersDefault();
                    calbetro.Connection.Connection.Configuration.IDbConnectionConfiguration dbConfig = new calbetro.Connection.Connection.Configuration.DbConnectionConfiguration(dbConfigParameters, defaultDefaultDbConfigParameters, appParameters);

                    // The checkPolaczenie dialog tests and edits the connection; its Error flag
                    // alone decides IsConnection.
                    checkPolaczenie f = new checkPolaczenie(GetConnStr(10), dbConfig, appParameters);
                    f.ShowDialog();
                    IsConnection = !f.Error;
                    if (IsConnection)
                    {
                        // A false result means no table named Ustawienia* exists yet, so the
                        // first-run form is shown to set up the database.
                        if (!SprawdzanieBazy())
                        {
                            calbetro.Connection.Formatka.FirstRun f2 = new calbetro.Connection.Formatka.FirstRun(GetConnStr(10), System.Configuration.ConfigurationManager.AppSettings["wersja"].ToString());
                            f2.ShowDialog();
                            // Setting this flag forces the shop settings to be reloaded and
                            // applied in the block below, even when SklepId is already non-zero.
                            parametryPolaczeniaZmienione = true;
                            #region wykonanie polecen systemowych

                            // SQL statements returned by the licence web service are run through
                            // OdpalSQL in a single transaction, and only when the service returned
                            // any.
                            ixraLio.objekty.licencje lic = new ixraLio.objekty.licencje();
                            lic.Wersja = "bez instalacji";
                            lic.GetWebserwis2(13, 10);
                            if (lic.SQL.Length > 0) OdpalSQL(lic.SQL);

                            #endregion
                            // FirstRun is recomputed after the scripts: it stays true only if the
                            // settings tables are still missing.
                            SklepId = ZaladujUstawieniaDomyslne();
                            FirstRun = !SprawdzanieBazy();
                        }
                    }
                }
            }
            // The normal path requires both a working connection and existing settings tables;
            // every other case goes to the else branch at the end.
            if (FirstRun == false && IsConnection)
            {
                // The single | evaluates both sides, which is harmless here because neither side
                // has side effects. A zero shop id or changed connection parameters trigger a
                // reload; in command-line mode the form closes instead.
                if (SklepId == 0 | parametryPolaczeniaZmienione)
                {
                    if (parametryLiniiPolecen.Exit)
                    {
                        Close();
                    }
                    else
                    {
                        SklepId = ZaladujUstawieniaDomyslne();
                        SetUstawienieId(SklepId);
                    }
                }
                // Answering Yes to either installation prompt sets zgodaNaInstalacje and closes
                // the form. Answering No to the first prompt leads to the second prompt.
                if (!parametryLiniiPolecen.Exit && nowaInstalacja && MessageBox.Show(this, "Wykryto nowa instalację. Czy chcescie uruchomić kreator konfiguracji serwisu?", "Nowa instalcja", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    zgodaNaInstalacje = true;

                    Close();
                    return;
                }

                if (!parametryLiniiPolecen.Exit && nowaInstalacja && MessageBox.Show(this, "Wykryto nowa instalację. Czy chcescie zaimportować klientów, faktury i zamówienia w serwisie?", "Nowa instalcja", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    zgodaNaInstalacje = true;

                    Close();
                    return;
                }
                else if (!parametryLiniiPolecen.Exit)
                {
                    // On every other interactive start the stored installer path is cleared and
                    // saved, so NowaWersja downloads the installer again when it finds a newer
                    // version.
                    uInstall.Sciezka = string.Empty;
                    uInstall.Save();
                }

                if (parametryLiniiPolecen.Exit)
                {
                    bwLiniaPolecen.RunWorkerAsync();
                }
                else
                {
                    menuStrip1.Enabled = true;

                    MakeMenu();

                    EnableUsers = CheckEnabledUser();

                    // A login is required when user accounts are enabled. While debugging, the
                    // login is skipped unless EmoUser is already set, in which case that user's
                    // menu is built directly.
                    if (EnableUsers && (isDebugging == false || EmoUser != null))
                    {
                        if (EmoUser != null)
                        {
                            MakeMenuUser(EmoUser);
                        }
                        else
                        {
                            fLogin f = new fLogin
                            {
                                evLog = evLog()
                            };
                            f.ShowDialog();
                            // A login only counts when it returns both a user and a positive
                            // settings id; anything else, including closing the dialog, closes the
                            // form.
                            if (f.AppUser != null && f.IdUstawienia > 0)
                            {
                                EmoUser = f.AppUser;
                                MakeMenuUser(EmoUser);
                                // The settings id chosen at login replaces the default one loaded
                                // earlier.
                                SetUstawienieId(f.IdUstawienia);
                            }
                            else
                            {
                                Close();
                            }

                        }
                    }

                    bWwersja.RunWorkerAsync();
                }

            }
            else
            {
                // This branch is reached on a first run or when there is no connection. A first
                // run shows a notice and starts bWwersja, which installs the database; no
                // connection closes the form.
                if (FirstRun)
                {
                    MessageBox.Show(this, "Brak połączenia z bazą\r\nUstawinienia połączenia", "wapro2sklep", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bWwersja.RunWorkerAsync();
                }
                else
                {
                    Close();
                }
            }
        }
        #endregion

        #region backgroundWorker methods
        /// <summary>
        /// Returns false after logging any failure. The cut-off is relative to the current time: a
        /// run at noon removes rows stamped before noon seven days earlier.
        /// </summary>
        private bool DeleteEventLogs()
        {
            var result = true;
            try
            {
                var dateFrom = DateTime.Now.AddDays(-7);
                using (var dbEntities = new emow2s(GetConnStr()))
                {
                    // A timeout of 0 is treated by ADO.NET as no limit, so a large delete is not
                    // cut off.
                    dbEntities.Database.CommandTimeout = 0;

                    // The query is deferred: Count() runs one query, and BulkDelete is passed the
                    // same query, not a loaded list.
                    var logInEventLog = dbEntities.EventLog.Where(q => q.ev_Data < dateFrom);
                    if (logInEventLog.Count() > 0)
                    {
                        dbEntities.BulkDelete(logInEventLog);
                    }
                }
            }
            catch (Exception exc)
            {
                using (var eventLog = evLog())
                {
                    eventLog.WriteEntry(string.Format("Usuwanie logow eventLog {0}", exc.Message), EventLogEntryType.Error);
                }
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Usuwa po 4 dniach logi z katalogów request
        /// </summary>
        private void UsunLogi()
        {
            // Holds the folder-name fragments to keep: request_ followed by the date in yyyy-MM-dd
            // format for today and each of the three days before it.
            var _daysToLeave = new List<string>();

            List<string> IP = new List<string>();
            // The method does nothing when the application's common-data folder or its reports
            // subfolder does not exist.
            var pathCommon = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "wapro2sklep");
            if (!Directory.Exists(pathCommon))
            {
                return;
            }

            pathCommon = Path.Combine(pathCommon, "reports");

            if (!Directory.Exists(pathCommon))
            {
                return;
            }

            // With i going from 0 to 3, four days are kept: the current day and the three before
            // it.
            for (int i = 0; i <= 3; i++)
            {

                var dateNow = DateTime.Now;
                if (i != 0)
                {
                    dateNow = dateNow.AddDays(i * -1);
                }

                var removeFoladerDate = string.Format("request_{0}", string.Format("{0:yyyy-MM-dd}", dateNow));
                _daysToLeave.Add(removeFoladerDate);
            }

            DirectoryInfo dirInfo = new DirectoryInfo(pathCommon);
            // GetFiles is not recursive, so only files lying directly in the reports folder are
            // checked.
            var files = dirInfo.GetFiles("*.*").ToList();
            if (files.Count > 0)
            {
                // A file is removed when its full path contains request_ but none of the four kept
                // day strings.
                IP.AddRange(files.Where(q => q.FullName.Contains("request_") && !_daysToLeave.Any(d => q.FullName.Contains(d))).Select(q => q.FullName).ToList());
            }

            if (IP.Count > 0)
            {
                foreach (var item in IP)
                {
                    // A file that cannot be deleted is skipped, so the remaining files are still
                    // processed.
                    try
                    {
                        System.IO.File.Delete(item);
                    }
                    catch (Exception)
                    { }
                }
            }

        }

        /// <summary>
        /// Reads the Version column through ExecuteScalar. Any failure, including a null result
        /// whose ToString throws, returns the fixed fallback string instead.
        /// </summary>
        private string GetSQLversion()
        {
            var result = string.Empty;
            try
            {
                using (var cmd = new SqlCommand("select Version from Version", GetConnemoDB(0)))
                {
                    result = cmd.ExecuteScalar().ToString();
                }
            }
            catch
            {
                result = "3.2.8.9";
            }
            return result;
        }

        /// <summary>
        /// Deletes every request dated before midnight of the current day, so only today's requests
        /// remain. The matching rows are loaded into a list first and then bulk-deleted; errors are
        /// only logged.
        /// </summary>
        private void DeleteRequest()
        {
            try
            {
                using (var modelERP = new ModelERP(GetConnStr(10)))
                {
                    modelERP.Database.CommandTimeout = 0;
                    DateTime now = DateTime.Now;
                    DateTime compareDate = new DateTime(now.Year, now.Month, now.Day);
                    var itemsFall = modelERP.requests.Where(q => q.req_Date < compareDate).ToList();
                    if (itemsFall.Count > 0)
                    {
                        modelERP.BulkDelete(itemsFall);
                    }
                }
            }
            catch (Exception exc)
            {
                using (var eventLog = evLog())
                {
                    eventLog.WriteEntry(string.Format("{0}{1}", Environment.NewLine, exc.Message), EventLogEntryType.Error);
                }
            }
        }

        private void GetMyVersion()
        {
            Assembly asembly = Assembly.GetExecutingAssembly();
            AppVersion = asembly.GetName().Version;
            MyVersion = string.Format("{0}.{1}.{2}", AppVersion.Major.ToString(), AppVersion.Minor.ToString(), AppVersion.Build.ToString());
        }

        /// <summary>
        /// Gets the latest published version string, runs the database upgrade SQL, and then
        /// compares the published version with the running assembly to decide whether to fetch a
        /// new installer.
        /// </summary>
        private void NowaWersja()
        {
            try
            {
                wersja = licencje.GetVersion(13, uLicencja);
                // The comparison below reads parts 0 to 2. A version string with fewer than three
                // dot-separated parts throws and falls into the catch after the SQL has already
                // run.
                string[] version = wersja.Split(Convert.ToChar("."));

                var ver = GetSQLversion();
                // The licence object carries the database version read by GetSQLversion when
                // GetWebserwis2 fills its SQL list.
                licencje newLic = new licencje(uLicencja)
                {
                    Wersja = ver
                };
                newLic.GetWebserwis2(13, 10);
                if (newLic.SQL != null && newLic.SQL.Length > 0)
                {
                    // The GO entries are skipped by OdpalSQL. The Revision update runs last,
                    // inside the same transaction as the scripts, and only marks the newest
                    // Version row.
                    List<string> listSQL = newLic.SQL.ToList();
                    listSQL.Add("GO");
                    listSQL.Add("update Version set Revision=[dbo].[version] (default) where id =(select TOP 1 id from Version order by Data desc);");
                    listSQL.Add("GO");
                    OdpalSQL(listSQL.ToArray());
                }
                else
                {
                    // Without scripts, only rows whose Revision is still null are filled in.
                    var listSQL = new List<string>();
                    listSQL.Add("GO");
                    listSQL.Add("update Version set Revision=[dbo].[version] (default) where Revision is null ");
                    listSQL.Add("GO");
                    OdpalSQL(listSQL.ToArray());
                }

                // The new-version flag is set when the published major is greater; or the minor is
                // greater with an equal major; or the build is greater with an equal minor. For
                // example, app 2.4.9 against published 2.4.11 gives 11 > 9 with minor 4 == 4, so
                // it is flagged.
                if (Convert.ToInt32(version[0]) > AppVersion.Major ||
                        (
                            (Convert.ToInt32(version[1]) > AppVersion.Minor && Convert.ToInt32(version[0]) == AppVersion.Major) ||
                            (Convert.ToInt32(version[2]) > AppVersion.Build && Convert.ToInt32(version[1]) == AppVersion.Minor)
                         )
                    )
                {
                    czyNowaWersja = true;
                    licencje lic = new licencje(uLicencja);
                    lic.Wersja = wersja;
                    // An installer is downloaded only when no path is stored; otherwise the stored
                    // installer is kept.
                    if (uInstall.Sciezka == string.Empty)
                    {
                        string url = lic.GetInstall(13);
                        var dfile = Path.GetTempFileName();
                        WebClient w = new WebClient();
                        w.DownloadFile(url, dfile);

                        // The download is unpacked into a temporary location named from the
                        // current tick count, and that location's files are then copied.
                        var temp = Path.GetTempPath() + DateTime.Now.Ticks.ToString() + ".zip";
                        ixraLio.objekty.rozpakuj.Rozpakuj(temp, dfile);
                        var roz = temp;

                        // The first comma-separated part of FullName is the entry assembly's
                        // simple name, which becomes a folder under
                        // CommonApplicationData\wapro2sklep.
                        string[] Refversion = System.Reflection.Assembly.GetEntryAssembly().FullName.Split(Convert.ToChar(","));

                        string katalogAplikacji = string.Format("{0}\\{1}\\{2}", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "wapro2sklep", Refversion[0].Trim());

                        foreach (string s in Directory.GetFiles(roz))
                        {
                            string pliknew = string.Format("{0}\\{1}", katalogAplikacji, wersja);
                            if (!Directory.Exists(pliknew)) Directory.CreateDirectory(pliknew);
                            FileInfo fi = new FileInfo(s);
                            string plik = pliknew + @"\" + fi.Name;
                            // The path of the .msi file in the package is saved in uInstall. Files
                            // already present in the version folder are not overwritten.
                            if (fi.Extension == ".msi")
                            {
                                uInstall.Sciezka = plik;
                                uInstall.Save();
                            }
                            if (!File.Exists(plik)) System.IO.File.Copy(s, plik);
                        }
                    }
                }
                else
                {
                    uInstall.Sciezka = string.Empty;
                }
            }
            catch (Exception exc)
            {
                var err = exc.Message;
            }
        }

        /// <summary>
        /// Runs every non-blank statement that is not a GO separator inside one ReadCommitted
        /// TransactionScope. If any statement fails, the scope is disposed without Complete, so the
        /// earlier statements roll back. The error is logged together with the failing statement,
        /// which sql still holds.
        /// </summary>
        private void OdpalSQL(string[] SQL)
        {
            var sql = string.Empty;
            using (var dbEntities = new emow2s(GetConnStr("emow2s", 10)))
            {
                using (TransactionScope tran = new TransactionScope(
                        TransactionScopeOption.Required,
                        new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted }))
                {
                    // The connection is opened inside the scope so that it enlists in the
                    // transaction; each command may run for up to 180 seconds.
                    dbEntities.Database.Connection.Open();
                    dbEntities.Database.CommandTimeout = 180;
                    try
                    {
                        foreach (var polecenie in SQL)
                        {
                            if (!string.IsNullOrWhiteSpace(polecenie) && !polecenie.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase))
                            {
                                sql = polecenie;
                                dbEntities.Database.CommandTimeout = 180;
                                dbEntities.Database.ExecuteSqlCommand(sql);
                            }
                        }
                        tran.Complete();
                    }
                    catch (Exception exc)
                    {
                        evLog().WriteEntry(string.Format("{0}{1}{2}", Environment.NewLine, exc.Message, sql), EventLogEntryType.Error);
                    }
                }
            }
        }

        #endregion
        #region Configuration
        /// <summary>
        /// Counts tables whose names start with Ustawienia, passing the LIKE pattern as a
        /// parameter. Any exception returns false, so a lost connection looks the same as missing
        /// tables.
        /// </summary>
        private bool SprawdzanieBazy()
        {
            bool result = false;
            var count = 0;

            try
            {
                using (var db = new emow2s(GetConnStr(10)))
                {
                    count = db.Database.SqlQuery<int>("select count(*) from information_schema.tables where table_name like {0}", "Ustawienia%").FirstOrDefault();
                }
                if (count > 0) result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Returns the shop id to use: the default shop, otherwise the first shop, otherwise a shop
        /// created for the first open company with ID_FIRMY below 99. It returns 0 when none is
        /// found and -1 on any error, which also sets IsConnection to false. It sets FirstRun when
        /// the settings tables are missing and fills SklepKonfiguracja and FirmaId.
        /// </summary>
        private int ZaladujUstawieniaDomyslne()
        {
            int result = 0;
            try
            {
                IsConnection = true;
                if (SprawdzanieBazy())
                {
                    var connStr = GetConnStr("ModelERP", 10);
                    result = ixraLio.ERP.baza.sklepy.GetDefault(connStr);
                    var nazwa = string.Empty;
                    int firmaId = 0;
                    if (result < 1)
                    {
                        result = ixraLio.ERP.baza.sklepy.GetFirst(connStr);
                        if (result < 1)
                        {
                            // FirstOrDefault takes the first row the server returns; the query has
                            // no ORDER BY.
                            var strSQL = "select ID_FIRMY, NAZWA from FIRMY where DATA_ZAMKNIECIA is null and ID_FIRMY < 99";
                            using (var erp = new ModelERP(connStr))
                            {
                                var osoba = erp.Database.SqlQuery<ErpCompany>(strSQL).FirstOrDefault();
                                if (osoba != null)
                                {
                                    firmaId = osoba.ID_FIRMY;
                                    nazwa = osoba.NAZWA;
                                }
                            }
                            if (firmaId > 0)
                            {
                                ixraLio.ERP.baza.sklepy.DodajSerwis(firmaId, nazwa, connStr);
                                result = ixraLio.ERP.baza.sklepy.GetFirst(connStr);
                            }
                        }
                    }
                    if (result > 0)
                    {
                        SklepKonfiguracja = ixraLio.ERP.baza.sklepy.GetName(result, connStr);
                        FirmaId = ixraLio.ERP.baza.sklepy.GetFirmaId(result, connStr);
                        // A shop without a company id is linked to an open company with an empty
                        // NAZWSKR, and the result is then re-read with GetFirst.
                        if (FirmaId == 0)
                        {
                            var strSQL = "select ID_FIRMY, NAZWA from FIRMY where DATA_ZAMKNIECIA is null and NAZWSKR=''";
                            using (var erp = new ModelERP(GetConnStr(10)))
                            {
                                var osoba = erp.Database.SqlQuery<ErpCompany>(strSQL).FirstOrDefault();
                                if (osoba != null)
                                {
                                    firmaId = osoba.ID_FIRMY;
                                    nazwa = osoba.NAZWA;
                                }
                            }
                            if (firmaId > 0)
                            {
                                ixraLio.ERP.baza.sklepy.UpdateSerwis(result, firmaId, nazwa, connStr);
                                result = ixraLio.ERP.baza.sklepy.GetFirst(connStr);
                            }
                        }
                    }
                }
                else
                {
                    FirstRun = true;
                }
            }
            catch
            {
                result = -1;
                IsConnection = false;
            }
            return result;
        }
        #endregion
        /// <summary>
        /// Runs on the worker thread. On a first run it installs the database when SprawdzenieBazy
        /// reports it missing; an install error goes to errMsg for the completion handler, and a
        /// clean install loads and applies the default settings. The version check and the cleanup
        /// steps run in every case.
        /// </summary>
        private void bWersja_DoWork(object sender, DoWorkEventArgs e)
        {
            // Clearing errMsg first keeps a message from an earlier run from being shown again.
            errMsg = string.Empty;
            if (FirstRun)
            {
                var createDatabase = new ixraLio.ERP.baza.data(GetConnStr(10), "wapro2sklep", ixraLio.rejestry.w2s.Install) { Path = Application.StartupPath };
                if (!ixraLio.objekty.baza.data.SprawdzenieBazy(GetConnStr(10), "wapro2sklep"))
                {
                    createDatabase.Install("wapro2sklep");
                    if (createDatabase.ErrMsg != string.Empty)
                    {
                        errMsg = createDatabase.ErrMsg;
                    }
                    else
                    {
                        SetUstawienieId(ZaladujUstawieniaDomyslne());
                    }
                }

            }
            NowaWersja();
            DeleteRequest();
            DeleteEventLogs();

            #region usuwanie logów
            // Report files are deleted only when the product setting RaportUsunPo3Dni is on.
            if (uProdukty.RaportUsunPo3Dni)
                UsunLogi();
            #endregion
        }
        /// <summary>
        /// Runs after the worker finishes. It announces a newer version unless this is a new
        /// installation, refreshes the window text, and then shows and logs any database-install
        /// error left in errMsg.
        /// </summary>
        private void bWersja_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (uProdukty.NowaInstalacja == false && czyNowa)
                MessageBox.Show(this, string.Format("Dostępna jest nowa wersja {0} aktualna to {1}", wersja, MyVersion), "Nowa wersja programu", MessageBoxButtons.OK, MessageBoxIcon.Information);
            SetText();
            if (errMsg != string.Empty)
            {
                string SMSmsg = string.Format("Nie skonfigurowana baza\r\nSzczegóły: {0}", errMsg);
                MessageBox.Show(this, SMSmsg, "Nieprawidłowa konfiguracja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                using (var eventLog = evLog())
                {
                    eventLog.WriteEntry(SMSmsg, EventLogEntryType.Error);
                }
            }

        }


    }
}
