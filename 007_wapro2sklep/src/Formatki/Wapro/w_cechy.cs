/*
 * Loads product feature rows (symbol, name, value) from a settings-driven SQL query into a grid
 * where rows can be ticked, then sends the ticked rows to the shop through the parametry exporter.
 * When the form loads, a background worker copies the export settings from uProdukty. ZaladujCechy
 * then reads the preload definitions for this setting and company and joins one get_cecha call per
 * definition into a single UNION query. When loading finishes, the UI thread either reports errMsg
 * and closes the form, or binds the grid to Products and, in background mode, starts the export at
 * once. The export worker uses either a fast batched URL path or a detailed per-row path, writes
 * failures to errMsg for its completion handler, and checks CancellationPending between rows so
 * the stop button can end a run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using wapro2sklep.model;
using System.Data.SqlClient;
using Telerik.WinControls.UI;
using bralaVik.Rejestry.Helpers;
using ixraLio.Eksport;
using ixraLio.ERP.web;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using System.Diagnostics;
using System.IO;
using ixraLio.objekty;

namespace wapro2sklep.Formatki.Wapro
{
    public class w_cechy : RadForm
    {
        public bool czyAtrybut { get; set; }
        public string seperatorAtrybutu { get; set; }
        private bool przerwij = false;
        /// <summary>
        /// Copied from uProdukty.CechyPolaDodatkowe in GetEksport; together with eksParTabela it
        /// decides whether loaded rows are shown at all, because with both false the load
        /// completion handler reports a wrong export method and closes.
        /// </summary>
        private bool eksParPole = false;
        private bool eksParTabela = false;
        /// <summary>
        /// Upload folder used when a feature value is a path to an existing local file; an empty
        /// string turns uploading off in both export paths.
        /// </summary>
        private string FTPpath = string.Empty;
        /// <summary>
        /// Public prefix for uploaded files; the export code strips one leading slash from it in
        /// place, so the change stays for later rows and runs.
        /// </summary>
        private string HTTPpath = string.Empty;
        /// <summary>
        /// Overwritten by GetEksport before any use, which sets "prod_indeks" when the setting is
        /// empty and otherwise drops the "asw." prefix.
        /// </summary>
        private string poleSymbol = "EAN";
        /// <summary>
        /// Background mode: errors go to evLog instead of message boxes, export starts right after
        /// loading, and the form closes when the export ends.
        /// </summary>
        public bool wTle = false;
        /// <summary>
        /// Value 2 selects ExportSzybki; every other value, including the default 1, selects
        /// ExportDokladny.
        /// </summary>
        public int MetodaAktualizacji = 1;
        public int IdUstawienia = 0;
        public int FirmaId = 0;
        public int MagazynId = 0;

        #region regs

        public EventLogHelper evLog { get; set; }
        public Produkty uProdukty { get; set; }
        public Webserwis uWebserwis { get; set; }
        public FTP uFTP { get; set; }
        /// <summary>
        /// Shared between the worker threads and their completion handlers: the workers set it from
        /// exception messages, and the handlers treat any non-empty value as failure;
        /// butExport_Click clears it before each run.
        /// </summary>
        private string errMsg = string.Empty;
        private readonly string ConnStr;
        /// <summary>
        /// Used only by the fast export path; the detailed path builds its exporter with ConnStr.
        /// </summary>
        private readonly string ConnStrEmo;

        /// <summary>
        /// Starts the waiting bar over the whole panel and runs GetEksport and Zaladuj on bWload,
        /// so the grid stays empty and the Export button disabled until bWload_RunWorkerCompleted
        /// runs.
        /// </summary>
        private void w_cechy_Load(object sender, EventArgs e)
        {
            radWaitingBar1.Text = "Eksport...";
            radWaitingBar1.AssociatedControl = panel;
            this.radWaitingBar1.StartWaiting();
            this.bWload.RunWorkerAsync();
            HelpProvider help = new HelpProvider { HelpNamespace = "https://www.galbevex.example/help/wapro" };
            help.SetHelpNavigator(this, HelpNavigator.Topic);
            help.SetHelpKeyword(this, "/help/wapro/cechy");
        }

        #endregion

        /// <summary>
        /// InitializeComponent runs first so that controls and workers exist before the connection
        /// strings they later rely on are stored.
        /// </summary>
        public w_cechy(string connStr,string connStrEmo)
        {
            InitializeComponent();
            ConnStr = connStr;
            ConnStrEmo = connStrEmo; 
        }
        private System.Windows.Forms.HelpProvider helpProvider;

        /// <summary>
        /// Replaced as a whole by Zaladuj and bound to the grid; the grid's Eksport checkboxes
        /// write back into these objects, and the export workers filter on that flag.
        /// </summary>
        private List<Product> Products = new List<Product>();
        #region preload

        #region JedenEksport
        /// <summary>
        /// Runs on a worker thread: the settings must be copied before the query is built, and no
        /// control may be touched here; results reach the UI only through fields that the
        /// completion handler reads.
        /// </summary>
        private void bWload_DoWork(object sender, DoWorkEventArgs e)
        {
            GetEksport();
            Zaladuj();
        }

        /// <summary>
        /// Adapts the form's state into a LoadInput for the static loader and stores its results; a
        /// null errMsg is turned into an empty string so the completion check treats it as success.
        /// </summary>
        public void Zaladuj()
        {
            LoadInput loadInput = new LoadInput();
            loadInput.ConnStr = ConnStr;
            loadInput.evLog = evLog;
            loadInput.FirmaId = FirmaId;
            loadInput.IdProgramu = 3;
            loadInput.IdUstawienia = IdUstawienia;
            loadInput.uProdukty = uProdukty;
            LoadResult result = ZaladujCechy(loadInput);
            Products = result.Products;
            errMsg = result.errMsg ?? string.Empty;
        }

        /// <summary>
        /// Static and form-free, so it can run off the UI thread. Any exception is caught and
        /// returned in errMsg, and in that case Products stays the empty list created by
        /// LoadResult.
        /// </summary>
        public static LoadResult ZaladujCechy(LoadInput input)
        {
            LoadResult result = new LoadResult();
            result.errMsg = string.Empty;
            try
            {
                string query = string.Empty;
                using (emow2s context = new emow2s(Form1.GetConnStr(10)))
                {
                    // The two ids are integers formatted straight into the SQL, so only numeric
                    // values can reach this text.
                    query = string.Format("SELECT * FROM elo_cechy_preload WHERE elo_id = {0} AND firma_id = {1}", input.IdUstawienia, input.FirmaId);
                    result.Preloads = context.Database.SqlQuery<PreLoad>(query).ToList();

                    string queryProdukt = string.Empty;
                    List<SqlParameter> parameters = new List<SqlParameter>();
                    // Added first so that its name is fixed; each name parameter after it is
                    // numbered by the list count at the moment it is added.
                    parameters.Add(new SqlParameter("@separator", (object)input.uProdukty.SeparatorAtrybutu ?? string.Empty));

                    if (result.Preloads.Count() > 0)
                    {
                        foreach (PreLoad preload in result.Preloads)
                        {
                            bool isText = false;
                            // Round-trips the bool through its string form; a value that fails to
                            // parse leaves isText false, which selects the non-text flag pair
                            // below.
                            bool.TryParse(preload.IsText.ToString(), out isText);
                            // With two preloads the parameters become @separator, @name1 and
                            // @name2; a name parameter is added even when its preload is skipped
                            // below, so the numbers stay unique.
                            string nameParam = "@name" + parameters.Count;
                            parameters.Add(new SqlParameter(nameParam, (object)preload.Name ?? string.Empty));
                            // FieldType 1 rows are used only when table-based features are on in
                            // the settings, and FieldType 2 rows only when field-based features
                            // are; rows of any other type add nothing to the query.
                            if (preload.FieldType.ToString() == "1" && input.uProdukty.CechyTabeleDodatkowe)
                            {
                                // Each call ends with a pair of opposite flags: IsText true gives
                                // "..., @separator, 0, 1)" and false gives "..., 1, 0)". The
                                // product symbol column always carries the "asw." alias, whether
                                // or not the setting already had it.
                                queryProdukt += string.Format($"get_cecha (asw.{input.uProdukty.SklepSymbolProduktu.Replace("asw.", string.Empty)},{nameParam},asw.{preload.ColumnName}, {preload.TableName}, {input.IdUstawienia}, {input.uProdukty.MagDoSklepu}, {(input.uProdukty.ExpAtrybut == true ? 1 : 0)}, @separator, {(isText ? "0" : "1")}, {(isText ? "1" : "0")}) union ");
                            }
                            else if (preload.FieldType.ToString() == "2" && input.uProdukty.CechyPolaDodatkowe)
                            {
                                queryProdukt += string.Format($"get_cecha (asw.{input.uProdukty.SklepSymbolProduktu.Replace("asw.", string.Empty)},{nameParam},asw.{preload.ColumnName}, {preload.TableName}, {input.IdUstawienia}, {input.uProdukty.MagDoSklepu}, {(input.uProdukty.ExpAtrybut == true ? 1 : 0)}, @separator, {(isText ? "0" : "1")}, {(isText ? "1" : "0")}) union ");
                            }
                        }

                        // Cutting the last six characters removes the trailing "union " of the
                        // final segment and leaves its space; rows with a NULL name are dropped,
                        // and the rest are sorted by name for the grid.
                        queryProdukt = "SELECT * FROM " + queryProdukt.Substring(0, queryProdukt.Length - 6) + " WHERE name IS NOT NULL ORDER BY name ";
                        result.Products = context.Database.SqlQuery<Product>(queryProdukt, parameters.ToArray()).ToList();
                    }
                    else
                    {
                        // No preload rows for this setting and company counts as a configuration
                        // error; Products stays empty and the message reaches the user or the
                        // event log.
                        result.errMsg = "Nie okreslono zadnego parametru!";
                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                result.errMsg = ex.Message;
                if (input.evLog != null)
                {
                    input.evLog.WriteEntry("KONTRAHENCI - " + ex.Message, EventLogEntryType.Error);
                }
            }
            return result;
        }

        /// <summary>
        /// Caches the settings that the load completion handler and the export methods read, so
        /// Zaladuj depends on uProdukty having been set before the form is shown.
        /// </summary>
        public void GetEksport()
        {
            eksParPole = uProdukty.CechyPolaDodatkowe;
            eksParTabela = uProdukty.CechyTabeleDodatkowe;
            poleSymbol = uProdukty.SklepSymbolProduktu;
            FTPpath = uProdukty.CechyFTP;
            HTTPpath = uProdukty.CechyHTTP;

            if (poleSymbol == string.Empty)
            {
                poleSymbol = "prod_indeks";
            }
            else
            {
                poleSymbol = poleSymbol.Replace("asw.", string.Empty);
            }
        }

        /// <summary>
        /// Runs on the UI thread after bWload finishes. It enables Export first, then either
        /// reports a problem and closes the form, or binds the grid.
        /// </summary>
        private void bWload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            butExport.Enabled = true;
            if (eksParPole || eksParTabela)
            {
                if (errMsg != string.Empty)
                {
                    if (!wTle)
                    {
                        MessageBox.Show(this, errMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Close();
                    }
                    else
                    {
                        if (evLog != null)
                        {
                            evLog.WriteEntry("CECHY - " + Environment.NewLine + errMsg, EventLogEntryType.Error);
                        }
                        this.Close();
                    }

                }
                else
                {
                    dGProdukty.DataSource = Products;

                    // Only the Eksport checkbox column stays editable; every other column is
                    // locked, including any that the binding added from Product.
                    foreach (GridViewDataColumn column in dGProdukty.Columns)
                    {
                        if (column.Name == "Eksport")
                        {
                            column.ReadOnly = false;
                        }
                        else
                        {
                            column.ReadOnly = true;
                        }
                    }
                    // In background mode the export starts with no user action, and
                    // bWexport_RunWorkerCompleted later closes the form.
                    if (wTle)
                    {
                        przerwij = false;
                        bWexport.ReportProgress(1, emow2s.GetInformation(8));
                        bWexport.RunWorkerAsync();
                    }

                }
            }
            else
            {
                if (!wTle)
                {
                    MessageBox.Show(this, "Aby eksportować cechy należy wybrać eksport cech z Pól dodatkowych lub cech z tabel dodatkowych.", "Nie określono metody eksportu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (evLog != null)
                {
                    evLog.WriteEntry("CECHY - " + "Błędna metoda eksportu", EventLogEntryType.Error);
                }
                this.Close();
            }

            // Stops the load spinner in every branch, including those that have already called
            // Close.
            this.radWaitingBar1.StopWaiting();

        }

        #endregion
        #endregion

        #region export
        /// <summary>
        /// Symbol with a combined name-and-value text. LoadResult holds a list of these, but the
        /// loader shown here never fills it.
        /// </summary>
        public class PreLoadFeature
        {
            public string Symbol { get; set; }

            public string NameAndValue { get; set; }
        }
        /// <summary>
        /// One row of elo_cechy_preload, mapped by property name; FieldType picks whether TableName
        /// and ColumnName are used as a table or field source in the query.
        /// </summary>
        public class PreLoad
        {
            public string Field { get; set; }
            public string Name { get; set; }
            public int FieldType { get; set; }
            public string Query { get; set; }
            public int Order { get; set; }
            public bool IsText { get; set; }
            public string TableName { get; set; }
            public string ColumnName { get; set; }
        }
        /// <summary>
        /// One feature row returned by get_cecha and one grid row; Eksport is the checkbox state,
        /// and TypeParametr is passed as IsText in the grouped export.
        /// </summary>
        public class Product
        {
            public bool Eksport { get; set; }
            public string Symbol { get; set; }
            public string Name { get; set; }
            public string Value { get; set; }
            public int Order { get; set; }
            public bool TypeParametr { get; set; }
            public string GroupName { get; set; }

        }
        public class LoadInput
        {
            public int IdUstawienia { get; set; }
            public int IdProgramu { get; set; }
            public int FirmaId { get; set; }
            public string ConnStr { get; set; }
            public Produkty uProdukty { get; set; }
            public EventLogHelper evLog { get; set; }
        }
        public class LoadResult
        {
            public string errMsg { get; set; }

            public List<PreLoad> Preloads { get; set; }

            public List<Product> Products { get; set; }

            public List<PreLoadFeature> Features { get; set; }

            /// <summary>
            /// Every list starts empty, so callers can count or enumerate them even after a failed
            /// load.
            /// </summary>
            public LoadResult()
            {
                this.Preloads = new List<PreLoad>();

                this.Products = new List<Product>();

                this.Features = new List<PreLoadFeature>();
            }
        }
        /// <summary>
        /// Called on the export worker thread; the worker is passed on so that the chosen path can
        /// report progress and see cancellation.
        /// </summary>
        public void Eksport(BackgroundWorker sender)
        {
            if (MetodaAktualizacji == 2)
            {
                ExportSzybki(sender);
            }
            else
            {
                ExportDokladny(sender);
            }
        }

        /// <summary>
        /// Sends each ticked row on its own or grouped by symbol, as the settings choose, and
        /// uploads local files by FTP first. Exceptions end the run and land in errMsg.
        /// </summary>
        private void ExportDokladny(object sender)
        {
            BackgroundWorker bgw = (BackgroundWorker)sender;
            ixraLio.Eksport.parametry param = new ixraLio.Eksport.parametry("K", IdUstawienia, uWebserwis, uProdukty, ConnStr);
            bool newParMethod = uProdukty.NowaMetodaEksportuParametrow;
            bool deleteParam = uProdukty.ParameterDeleteOnUpdate;
            try
            {
                // Snapshots the ticked rows once, so ticking boxes during the run does not change
                // what gets sent.
                var selected = Products.Where(product => product.Eksport).ToList();
                int count = selected.Count;
                int i = 1;

                if (newParMethod)
                {
                    // Grouped mode sends one batch per distinct symbol. Symbols A with three rows
                    // and B with two give i = 1+3 = 4 after A and 4+2 = 6 after B, with count = 5.
                    foreach (string symbol in selected.Select(product => product.Symbol).Distinct().ToList())
                    {
                        if (bgw.CancellationPending == true) { return; }
                        List<ParametrHelper> parametrs = new List<ParametrHelper>();
                        foreach (Product p in selected.Where(product => product.Symbol == symbol))
                        {
                            if (bgw.CancellationPending == true) { return; }
                            bool isText = p.TypeParametr;

                            // A value is treated as a file only when FTP is set up and the value
                            // names an existing local file; anything else goes out as plain text.
                            if (FTPpath != string.Empty && System.IO.File.Exists(p.Value))
                            {
                                FileInfo file_ = new FileInfo(p.Value);
                                // The remote name is "/{symbol}_{file name}" with double slashes
                                // collapsed, so symbol A1 and C:\img\x.jpg give "/A1_x.jpg".
                                string saveTO = $"/{p.Symbol}_{file_.Name}".Replace("//", "/");
                                if (HTTPpath.Length > 0 && HTTPpath.Substring(0, 1) == "/") { HTTPpath = HTTPpath.Substring(1, HTTPpath.Length - 1); }
                                //wyślij z ftp
                                ftpconnect FTP = new ftpconnect(uFTP, saveTO);
                                // A failed upload is only logged; the row is still added and sent
                                // with its original local path as the value.
                                if (!FTP.UploadFile(p.Value.ToString(), FTPpath, saveTO))
                                {
                                    if (evLog != null)
                                    {
                                        evLog.WriteEntry($"Cecha nr {p.Symbol}, {p.Name} nie została wysyłana - {FTP.Error}", EventLogEntryType.Error);
                                    }
                                }
                            }
                            parametrs.Add(new ParametrHelper { Symbol = p.Symbol, Parametr = p.Name, Wartosc = p.Value, IsText = isText });
                        }
                        // Whether existing parameters are deleted on update comes from
                        // ParameterDeleteOnUpdate in the settings.
                        param.Wyslij(parametrs, deleteParam);
                        i += parametrs.Count;
                        bgw.ReportProgress(i, string.Format(emow2s.GetInformation(18), i.ToString(), count.ToString()));
                    }
                }
                else
                {
                    foreach (Product p in selected)
                    {
                        if (bgw.CancellationPending == true) { return; }
                        string file = string.Empty;
                        string fileHttp = string.Empty;

                        if (FTPpath != string.Empty && System.IO.File.Exists(p.Value))
                        {
                            FileInfo file_ = new FileInfo(p.Value);
                            string saveTO = $"/{p.Symbol}_{file_.Name}".Replace("//", "/");
                            if (HTTPpath.Length > 0 && HTTPpath.Substring(0, 1) == "/") { HTTPpath = HTTPpath.Substring(1, HTTPpath.Length - 1); }
                            // The HTTP name order here matches the FTP target,
                            // "{symbol}_{filename}".
                            fileHttp = $"{HTTPpath}/{p.Symbol}_{file_.Name}".Replace("//", "/");
                            file = file_.Name;
                            //wyślij z ftp
                            ftpconnect FTP = new ftpconnect(uFTP, saveTO);
                            if (!FTP.UploadFile(p.Value.ToString(), FTPpath, saveTO))
                            {
                                if (evLog != null)
                                {
                                    evLog.WriteEntry($"Cecha nr {p.Symbol}, {p.Name} nie została wysyłana - {FTP.Error}", EventLogEntryType.Error);
                                }
                            }
                        }
                        else
                        {
                            fileHttp = string.Empty;
                            // Plain values are sent as the file argument with an empty HTTP path.
                            file = p.Value;
                        }
                        param.Wyslij(p.Symbol, p.Name, file, fileHttp, "", 0);
                        bgw.ReportProgress(i, string.Format(emow2s.GetInformation(18), i.ToString(), count.ToString()));
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
            }
            finally
            {
                param = null;
            }
        }

        /// <summary>
        /// Joins URL-encoded fragments for the ticked rows and posts them in batches through
        /// WyslijFast, using the ConnStrEmo connection.
        /// </summary>
        private void ExportSzybki(object sender)
        {
            BackgroundWorker bgw = (BackgroundWorker)sender;
            ixraLio.Eksport.parametry param = new ixraLio.Eksport.parametry("K", IdUstawienia, uWebserwis, uProdukty, ConnStrEmo);
            try
            {
                var selected = Products.Where(product => product.Eksport).ToList();
                int count = selected.Count;
                int i = 1;

                string urls = string.Empty;
                // Doubled braces are literal braces, so symbol A1, name Kolor and value Red give
                // "&c{A1|br:|nz:}={Kolor|br:|nz:}&v{A1|br:|nz:}={Red|br:|nz:}".
                string formatString = "&c{{{0}|br:|nz:}}={{{1}|br:|nz:}}&v{{{0}|br:|nz:}}={{{2}|br:|nz:}}";

                DateTime start = DateTime.Now;
                string strWynik = string.Empty;

                foreach (Product p in selected)
                {
                    // Cancelling returns at once, so fragments that are collected but not yet
                    // posted are not sent.
                    if (bgw.CancellationPending == true) { return; }

                    urls += string.Format(formatString, System.Web.HttpUtility.UrlEncode(p.Symbol), System.Web.HttpUtility.UrlEncode(p.Name), System.Web.HttpUtility.UrlEncode(p.Value));
                    // Posts after every 250th row (i = 250, 500, ...) and clears the buffer; the
                    // timing text shown in progress changes only when a batch is posted.
                    if ((i % 250) == 0) { start = DateTime.Now; param.WyslijFast(urls); urls = string.Empty; TimeSpan czas = DateTime.Now - start; strWynik = string.Format("Czas wysyłania: {0}h, {1}m, {2}s, {3}ms", czas.Hours.ToString(), czas.Minutes.ToString(), czas.Seconds.ToString(), czas.Milliseconds.ToString()); }

                    bgw.ReportProgress(i, string.Format(emow2s.GetInformation(17), i.ToString(), count.ToString(), strWynik));
                    i++;
                }

                // Posts the leftover fragments, for example 20 rows after 500 when 520 are ticked.
                if (urls != string.Empty)
                {
                    param.WyslijFast(urls);
                }
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
            }
            finally
            {
                param = null;
            }
        }
        #endregion

        private void bWexport_DoWork(object sender, DoWorkEventArgs e)
        {
            Eksport((BackgroundWorker)sender);
        }

        /// <summary>
        /// Runs on the UI thread. It counts the ticked rows again on each report and shows the
        /// progress value as a percentage of that count, rounded to two places: 4 of 5 shows
        /// "Eksport...80.00%".
        /// </summary>
        private void bWexport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            decimal i = 0;
            int count = Products.Where(product => product.Eksport).Count();
            if (count > 0)
            {
                i = Math.Round((decimal)e.ProgressPercentage / count * 100, 2);
                radWaitingBar1.Text = $"Eksport...{i}%";
            }
        }

        /// <summary>
        /// Runs after every export, whether it finished, failed or was cancelled. An error is shown
        /// in interactive mode or logged in background mode, then the buttons return to their idle
        /// state.
        /// </summary>
        private void bWexport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (errMsg != string.Empty)
            {
                if (!wTle)
                {
                    MessageBox.Show(this, errMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    if (evLog != null)
                    {
                        evLog.WriteEntry("CECHY - " + Environment.NewLine + errMsg, EventLogEntryType.Error);
                    }
                    this.Close();
                }
            }
            butExport.Enabled = true;
            butPrzerwij.Enabled = false;
            if (wTle)
            {
                this.Close();
            }
            radWaitingBar1.StopWaiting();
        }

        /// <summary>
        /// Clears errMsg so an earlier failure is not reported again. The IsBusy check avoids
        /// starting a second run, since RunWorkerAsync throws while the worker is busy.
        /// </summary>
        private void butExport_Click(object sender, EventArgs e)
        {
            przerwij = false;
            errMsg = string.Empty;
            radWaitingBar1.Text = "Eksport...";
            radWaitingBar1.AssociatedControl = radPanel1;
            this.radWaitingBar1.StartWaiting();
            butExport.Enabled = false;
            butPrzerwij.Enabled = true;
            if (!bWexport.IsBusy) { bWexport.RunWorkerAsync(); }
        }

        /// <summary>
        /// CancelAsync only raises CancellationPending; the export loops see it at their next row,
        /// so an FTP upload or send already in progress still finishes.
        /// </summary>
        private void butPrzerwij_Click(object sender, EventArgs e)
        {
            przerwij = true;
            bWexport.CancelAsync();
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region wygenerowany
        /// <summary>
        /// Grid columns bind by FieldName to Product properties; the Eksport checkbox column has a
        /// header checkbox, and the three text columns are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_cechy));
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.panel = new Telerik.WinControls.UI.RadPanel();
            this.tLPpro = new System.Windows.Forms.TableLayoutPanel();
            this.butExport = new Telerik.WinControls.UI.RadButton();
            this.butPrzerwij = new Telerik.WinControls.UI.RadButton();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.dGProdukty = new Telerik.WinControls.UI.RadGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zaznaczWszystkoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odznaczWszystkoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bWexport = new System.ComponentModel.BackgroundWorker();
            this.bWload = new System.ComponentModel.BackgroundWorker();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
            this.panel.SuspendLayout();
            this.tLPpro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.butExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.butPrzerwij)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGProdukty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGProdukty.MasterTemplate)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tLPpro);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(909, 442);
            this.panel.TabIndex = 5;
            this.panel.ThemeName = "Windows8";
            // 
            // tLPpro
            // 
            this.tLPpro.ColumnCount = 2;
            this.tLPpro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPpro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPpro.Controls.Add(this.butExport, 0, 1);
            this.tLPpro.Controls.Add(this.butPrzerwij, 1, 1);
            this.tLPpro.Controls.Add(this.radPanel1, 0, 0);
            this.tLPpro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPpro.Location = new System.Drawing.Point(0, 0);
            this.tLPpro.Name = "tLPpro";
            this.tLPpro.RowCount = 2;
            this.tLPpro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPpro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tLPpro.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tLPpro.Size = new System.Drawing.Size(909, 442);
            this.tLPpro.TabIndex = 0;
            // 
            // butExport
            // 
            this.butExport.Enabled = false;
            this.butExport.Image = ((System.Drawing.Image)(resources.GetObject("butExport.Image")));
            this.butExport.Location = new System.Drawing.Point(3, 399);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(135, 39);
            this.butExport.TabIndex = 1;
            this.butExport.Text = "Export";
            this.butExport.ThemeName = "Windows8";
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // butPrzerwij
            // 
            this.butPrzerwij.Enabled = false;
            this.butPrzerwij.Image = ((System.Drawing.Image)(resources.GetObject("butPrzerwij.Image")));
            this.butPrzerwij.Location = new System.Drawing.Point(457, 399);
            this.butPrzerwij.Name = "butPrzerwij";
            this.butPrzerwij.Size = new System.Drawing.Size(135, 39);
            this.butPrzerwij.TabIndex = 0;
            this.butPrzerwij.Text = "Przerwij";
            this.butPrzerwij.ThemeName = "Windows8";
            this.butPrzerwij.Click += new System.EventHandler(this.butPrzerwij_Click);
            // 
            // radPanel1
            // 
            this.tLPpro.SetColumnSpan(this.radPanel1, 2);
            this.radPanel1.Controls.Add(this.radWaitingBar1);
            this.radPanel1.Controls.Add(this.dGProdukty);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel1.Location = new System.Drawing.Point(3, 3);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(903, 390);
            this.radPanel1.TabIndex = 2;
            this.radPanel1.ThemeName = "Windows8";
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(188, 84);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new System.Drawing.Size(148, 146);
            this.radWaitingBar1.TabIndex = 15;
            this.radWaitingBar1.ThemeName = "Windows8";
            // 
            // 
            // 
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 100;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
            // 
            // 
            // 
            this.dotsSpinnerWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            this.dotsSpinnerWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsSpinnerWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // dGProdukty
            // 
            this.dGProdukty.ContextMenuStrip = this.contextMenuStrip1;
            this.dGProdukty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGProdukty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dGProdukty.Location = new System.Drawing.Point(0, 0);
            this.dGProdukty.Margin = new System.Windows.Forms.Padding(0);
            // 
            // 
            // 
            this.dGProdukty.MasterTemplate.AllowAddNewRow = false;
            this.dGProdukty.MasterTemplate.AllowCellContextMenu = false;
            this.dGProdukty.MasterTemplate.AllowColumnChooser = false;
            this.dGProdukty.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dGProdukty.MasterTemplate.AllowColumnReorder = false;
            this.dGProdukty.MasterTemplate.AllowDeleteRow = false;
            this.dGProdukty.MasterTemplate.AllowDragToGroup = false;
            this.dGProdukty.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewCheckBoxColumn1.CheckFilteredRows = false;
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.FieldName = "Eksport";
            gridViewCheckBoxColumn1.HeaderText = "Wyślij";
            gridViewCheckBoxColumn1.Name = "Eksport";
            gridViewCheckBoxColumn1.Width = 90;
            gridViewTextBoxColumn1.FieldName = "Symbol";
            gridViewTextBoxColumn1.HeaderText = "Symbol";
            gridViewTextBoxColumn1.Name = "Symbol";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 150;
            gridViewTextBoxColumn2.FieldName = "Name";
            gridViewTextBoxColumn2.HeaderText = "Nazwa";
            gridViewTextBoxColumn2.Name = "Name";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 150;
            gridViewTextBoxColumn3.FieldName = "Value";
            gridViewTextBoxColumn3.HeaderText = "Wartosc";
            gridViewTextBoxColumn3.Name = "Value";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 175;
            this.dGProdukty.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3});
            this.dGProdukty.MasterTemplate.EnableFiltering = true;
            this.dGProdukty.MasterTemplate.EnableGrouping = false;
            this.dGProdukty.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGProdukty.Name = "dGProdukty";
            this.dGProdukty.ShowGroupPanel = false;
            this.dGProdukty.Size = new System.Drawing.Size(903, 390);
            this.dGProdukty.TabIndex = 14;
            this.dGProdukty.ThemeName = "Windows8";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zaznaczWszystkoToolStripMenuItem,
            this.odznaczWszystkoToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(170, 48);
            // 
            // zaznaczWszystkoToolStripMenuItem
            // 
            this.zaznaczWszystkoToolStripMenuItem.Name = "zaznaczWszystkoToolStripMenuItem";
            this.zaznaczWszystkoToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.zaznaczWszystkoToolStripMenuItem.Text = "Zaznacz wszystko";
            // 
            // odznaczWszystkoToolStripMenuItem
            // 
            this.odznaczWszystkoToolStripMenuItem.Name = "odznaczWszystkoToolStripMenuItem";
            this.odznaczWszystkoToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.odznaczWszystkoToolStripMenuItem.Text = "Odznacz wszystko";
            // 
            // bWexport
            // 
            this.bWexport.WorkerReportsProgress = true;
            this.bWexport.WorkerSupportsCancellation = true;
            this.bWexport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWexport_DoWork);
            this.bWexport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWexport_ProgressChanged);
            this.bWexport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWexport_RunWorkerCompleted);
            // 
            // bWload
            // 
            this.bWload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWload_DoWork);
            this.bWload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWload_RunWorkerCompleted);
            // 
            // w_cechy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 442);
            this.Controls.Add(this.panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "w_cechy";
            this.Text = "CECHY";
            this.ThemeName = "Windows8";
            this.Load += new System.EventHandler(this.w_cechy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
            this.panel.ResumeLayout(false);
            this.tLPpro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.butExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.butPrzerwij)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGProdukty.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGProdukty)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private RadPanel panel;
        private System.Windows.Forms.TableLayoutPanel tLPpro;
        public RadButton butPrzerwij;
        public RadButton butExport;
        /// <summary>
        /// Reports progress and supports cancellation, which the export loops rely on.
        /// </summary>
        public System.ComponentModel.BackgroundWorker bWexport;
        /// <summary>
        /// Set up without progress or cancellation; it only runs the one-shot load.
        /// </summary>
        public System.ComponentModel.BackgroundWorker bWload;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem zaznaczWszystkoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem odznaczWszystkoToolStripMenuItem;
        private RadGridView dGProdukty;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        protected RadPanel radPanel1;
        private RadWaitingBar radWaitingBar1;
        private DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
    }
}
