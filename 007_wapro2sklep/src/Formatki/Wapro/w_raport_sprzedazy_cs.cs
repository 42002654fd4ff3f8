/*
 * Builds a per-product sales report for one warehouse and one category over a date range, shows it
 * in a Telerik grid and exports it. On load, a background worker runs a SQL query taken from app
 * settings to fill the category drop-down. The report button copies the category and dates into
 * fields and starts a second worker. That worker calls a stored procedure and derives rounded
 * cost, markup and margin for each row. Workers hand results and errors to the UI thread only
 * through the fields lGrupa, lRaport and ErrMsg, which each RunWorkerCompleted handler reads.
 * Export either writes the grid to an xlsx file or, when IsBackground is set, saves lRaport to a
 * temp file and uploads it over FTP.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Transactions;
using System.IO;
using Telerik.WinControls.Export;
using Telerik.WinControls.Data;
using System.ComponentModel.DataAnnotations;
using wapro2sklep.model;
using bralaVik.Rejestry.Helpers;
using Telerik.WinControls.Primitives;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using wapro2sklep.Helpers;
using ixraLio.objekty;
using ixraLio.objekty.Excel;
using System.Configuration;
using System.IO.Ports;

namespace wapro2sklep.Formatki.Wapro
{
    public class w_raport_sprzedazy_cs : RadForm
    {
        #region Properties

        /// <summary>
        /// When true, bWFile_DoWork calls ExportFile (temp file plus FTP upload) instead of writing
        /// the grid to the file chosen in the save dialog.
        /// </summary>
        public bool IsBackground = false;

        private FTP ftp;

        /// <summary>
        /// FTP settings read by ExportFile, which reads uFTP.PathRap directly, so this must be
        /// assigned before an export runs with IsBackground set.
        /// </summary>
        public FTP uFTP
        {
            get { return ftp; }
            set { ftp = value; }
        }

        private int magId;

        public int MagazynId
        {
            get { return magId; }
            set { magId = value; }
        }

        private int firId;

        public int FirmaId
        {
            get { return firId; }
            set { firId = value; }
        }

        private EventLogHelper eventLog;

        /// <summary>
        /// Optional; every logging call checks it for null, so leaving it unset only drops the log
        /// entries.
        /// </summary>
        public EventLogHelper evLog
        {
            get { return eventLog; }
            set { eventLog = value; }
        }

        /// <summary>
        /// Filled by Zaladuj on the worker thread and bound to the category drop-down by
        /// bWLoad_RunWorkerCompleted; starts empty so binding works even if the query fails.
        /// </summary>
        private List<w_grupa.KategorieERP> lGrupa;
        /// <summary>
        /// Rows of the last successful report; bound to the grid and written by ExportFile.
        /// </summary>
        private List<SaleRaport> lRaport;
        /// <summary>
        /// Category id parsed from the drop-down's SelectedValue; 0 when nothing is selected or
        /// parsing fails, which stops the report from starting.
        /// </summary>
        private int Category;
        private DateTime DateFrom, DateTo;
        private string exportFile;
        /// <summary>
        /// Cleared at the start of each worker's work and read by the matching completion handler;
        /// empty means no error was recorded.
        /// </summary>
        private string ErrMsg;

        /// <summary>
        /// Row type filled by Database.SqlQuery, which maps result columns to properties by name,
        /// so the procedure's column names must match these property names.
        /// </summary>
        public class SaleRaport
        {
            [DisplayName("Indeks katalogowy")]
            public string SKU { get; set; }
            [DisplayName("Kod kreskowy")]
            public string EAN { get; set; }
            [DisplayName("Nazwa")]
            public string Name { get; set; }
            [DisplayName("Kategoria asortymentowa")]
            public string Category { get; set; }
            [DisplayName("Producent")]
            public string Producer { get; set; }
            [DisplayName("Ilość")]
            public decimal? Qty { get; set; }
            [DisplayName("Sprzedaż")]
            public decimal? Sale { get; set; }
            [DisplayName("Koszt")]
            public decimal? Costs { get; set; }
            [DisplayName("Zysk")]
            public decimal? Profit { get; set; }
            /// <summary>
            /// Markup in percent of cost, computed in Raport.
            /// </summary>
            [DisplayName("Narzut")]
            public decimal? Margin { get; set; }
            /// <summary>
            /// Margin in percent of sale, computed in Raport.
            /// </summary>
            [DisplayName("Marża")]
            public decimal? Margin2 { get; set; }
        }

        #endregion

        public w_raport_sprzedazy_cs()
        {
            InitializeComponent();

            lGrupa = new List<w_grupa.KategorieERP>();
            lRaport = new List<SaleRaport>();
            DateFrom = DateTime.Now;
            DateTo = DateTime.Now;
            exportFile = string.Empty;
            ErrMsg = string.Empty;
        }

        /// <summary>
        /// The worker is started first and the waiting bar then covers tableLayoutPanel1 until
        /// bWLoad_RunWorkerCompleted stops it.
        /// </summary>
        private void w_raport_sprzedazy_cs_Load(object sender, EventArgs e)
        {
            bWLoad.RunWorkerAsync();
            radWaitingBar1.Text = "Trwa pobieranie danych...";
            radWaitingBar1.AssociatedControl = tableLayoutPanel1;
            radWaitingBar1.StartWaiting();
        }

        #region Load

        private void bWLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            Zaladuj();
        }

        /// <summary>
        /// Runs on the bWLoad worker thread. The read happens inside a read-uncommitted
        /// TransactionScope, and a CommandTimeout of 0 lets the command run without a time limit.
        /// On any failure lGrupa keeps its previous value and only ErrMsg and the log record the
        /// error.
        /// </summary>
        public void Zaladuj()
        {
            ErrMsg = string.Empty;

            try
            {
                using (emow2s emo = new emow2s(Form1.GetConnStr(10)))
                {
                    using (var scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                    {
                        emo.Database.Connection.Open();
                        emo.Database.CommandTimeout = 0;

                        // The setting's text is used as a format string with {0} replaced by
                        // MagazynId; if the setting is missing, ToString throws and the catch
                        // below sets ErrMsg.
                        string sqlCommandText = string.Format(ConfigurationManager.AppSettings["RaportySprzedazyKat"].ToString(), MagazynId);

                        lGrupa = emo.Database.SqlQuery<w_grupa.KategorieERP>(sqlCommandText).ToList();

                        scope.Complete();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = "Wystąpił błąd podczas wyszukiwania produktów!";

                if (evLog != null)
                {
                    evLog.WriteEntry("Wystąpił błąd podczas wyszukiwania produktów! Szczegóły: " + ex.Message, EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// The error is shown before binding, and the list is bound even when empty. ValueMember
        /// "ID" is what butRaport_Click later reads back as SelectedValue.
        /// </summary>
        private void bWLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!string.IsNullOrEmpty(ErrMsg))
            {
                MessageBox.Show(this, ErrMsg, "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            rDDLCategory.DataSource = lGrupa;
            rDDLCategory.ValueMember = "ID";
            rDDLCategory.DisplayMember = "Nazwa";

            DateTime moment = DateTime.Now;
            // The start date defaults to the first day of the current month and the end date to
            // now.
            DateTime startmonth = new DateTime(moment.Year, moment.Month, 1);

            rDTPFrom.Value = startmonth;
            rDTPTo.Value = moment;

            radWaitingBar1.Text = string.Empty;
            radWaitingBar1.StopWaiting();
        }

        #endregion

        #region Raport

        private void bWRaport_DoWork(object sender, DoWorkEventArgs e)
        {
            Raport();
        }

        /// <summary>
        /// Sets the report range without the pickers. Days count back from midnight today, month
        /// overrides days, and year overrides both. With days = 7 and both flags false, DateFrom is
        /// midnight seven days before today; with month = true it becomes the first of this month
        /// regardless of days. DateTo is always the current moment.
        /// </summary>
        public void SetDate(int days, bool month, bool year)
        {
            var nowDate = DateTime.Now;
            DateFrom = new DateTime(nowDate.Year, nowDate.Month, nowDate.Day).AddDays(-days);

            if (month)
            { DateFrom = new DateTime(nowDate.Year, nowDate.Month, 1); }

            if (year)
            { DateFrom = new DateTime(nowDate.Year, 1, 1); }

            DateTo = nowDate;
        }

        /// <summary>
        /// Runs on the bWRaport worker. It calls the procedure with the four fields as SQL
        /// parameters, then rounds each row to two decimals. Cost is recomputed as Sale minus
        /// Profit, so any Costs value the procedure returns is replaced.
        /// </summary>
        public void Raport()
        {
            ErrMsg = string.Empty;

            try
            {
                using (emow2s emo = new emow2s(Form1.GetConnStr(300)))
                {
                    using (var scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                    {
                        emo.Database.Connection.Open();
                        emo.Database.CommandTimeout = 0;

                        string sqlCommandText = "[dbo].[spRaportSalePerCategory] @mag_id,@GrupaId,@DateFrom,@DateTo";

                        // The values are passed as parameters of the names the command text uses:
                        // @mag_id, @GrupaId, @DateFrom, @DateTo.
                        lRaport = emo.Database.SqlQuery<SaleRaport>(sqlCommandText,
                            new object[] { new SqlParameter("@mag_id", MagazynId), new SqlParameter("@GrupaId", Category), new SqlParameter("@DateFrom", DateFrom), new SqlParameter("@DateTo", DateTo) }).ToList();

                        // Qty, Profit and Sale must be non-null: .Value on a null throws, the
                        // inner catch logs it, and the loop moves on. That row stays partly
                        // computed, and ErrMsg keeps only the last such message. Example: Sale
                        // 120, Profit 20 gives Costs 100, Margin 20/100*100 = 20.00 and Margin2
                        // 20/120*100 = 16.67.
                        foreach (SaleRaport item in lRaport)
                        {
                            try
                            {
                                item.Qty = Math.Round(item.Qty.Value, 2);
                                item.Profit = Math.Round(item.Profit.Value, 2);
                                item.Sale = Math.Round(item.Sale.Value, 2);
                                item.Costs = Math.Round(item.Sale.Value - item.Profit.Value, 2);

                                // A cost of zero or below yields markup 0 instead of dividing by
                                // it; a loss larger than the sale makes cost negative and lands
                                // here.
                                if (item.Costs.HasValue && item.Costs.Value > 0)
                                    item.Margin = Math.Round(((item.Sale.Value - item.Costs.Value) / item.Costs.Value) * 100, 2);
                                else
                                    item.Margin = 0M;

                                // Likewise, a sale of zero or below yields margin 0.
                                if (item.Sale.HasValue && item.Sale.Value > 0)
                                    item.Margin2 = Math.Round(((item.Sale.Value - item.Costs.Value) / item.Sale.Value) * 100, 2);
                                else
                                    item.Margin2 = 0M;

                            }
                            catch (Exception ex)
                            {
                                ErrMsg = string.Format("Wystąpił błąd podczas obliczenia marży dla produktu: {0}! Szczegóły: {1}", item.SKU, ex.Message);
                                if (evLog != null)
                                {
                                    evLog.WriteEntry(ErrMsg, EventLogEntryType.Error);
                                }
                                continue;
                            }
                        }

                        // Completed even after per-row errors; the scope only covers reads.
                        scope.Complete();
                    }
                }
            }
            catch (Exception ex)
            {
                // If the procedure call itself fails, lRaport keeps the previous report's rows,
                // and the completion handler binds those.
                ErrMsg = "Wystąpił błąd podczas pobierania Raportu!";

                if (evLog != null)
                {
                    evLog.WriteEntry("Wystąpił błąd podczas pobierania Raportu! Szczegóły: " + ex.Message, EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. The grid is rebound even after an error, so per-row errors show a
        /// message while the rows are still displayed.
        /// </summary>
        private void bWRaport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!string.IsNullOrEmpty(ErrMsg))
            {
                MessageBox.Show(this, ErrMsg, "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            dGProdukty.DataSource = lRaport;

            radWaitingBar1.Text = string.Empty;
            radWaitingBar1.StopWaiting();
        }

        /// <summary>
        /// Picker and drop-down values are copied into fields here on the UI thread, so Raport on
        /// the worker reads only fields. RunWorkerAsync throws InvalidOperationException if
        /// bWRaport is still busy from a previous click.
        /// </summary>
        private void butRaport_Click(object sender, EventArgs e)
        {
            int.TryParse(rDDLCategory.SelectedValue?.ToString(), out Category);

            DateFrom = rDTPFrom.Value;
            DateTo = rDTPTo.Value;

            if (Category > 0)
            {
                bWRaport.RunWorkerAsync();
                radWaitingBar1.Text = "Trwa pobieranie danych...";
                radWaitingBar1.AssociatedControl = dGProdukty;
                radWaitingBar1.StartWaiting();
            }
            else
            {
                MessageBox.Show(this, "Wybierz kategorię produktów.", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        /// <summary>
        /// Asks for an .xlsx path, stores it in exportFile and starts bWFile. The dialog is shown
        /// in both modes, though only the non-background branch writes to that path.
        /// </summary>
        private void rbutExport_Click(object sender, EventArgs e)
        {
            if (dGProdukty == null) { return; }

            string defExt = ".xlsx";

            var openDialog = new SaveFileDialog
            {
                DefaultExt = defExt,
                Filter = string.Format("Plik Excel (*{0})|*{0}|Wszystkie pliki|*.*", defExt),
                FilterIndex = 1,
                AddExtension = true,
                Title = "Wskaż projekt raportu kryteriów oferty"
            };

            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                exportFile = openDialog.FileName;

                radWaitingBar1.Text = "Trwa eksportowanie do pliku...";
                radWaitingBar1.AssociatedControl = dGProdukty;
                radWaitingBar1.StartWaiting();
                bWFile.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Saves lRaport through ReportHelper under the title "Raport sprzedaży" into a new temp
        /// file. It uploads that file to uFTP.PathRap when a path is configured. The upload name is
        /// Raport{from}-{to}-{MagazynId}-{Category}.xlsx, with dates in the current culture's short
        /// date format. Upload failures and a missing path are written to evLog only and do not set
        /// ErrMsg.
        /// </summary>
        public void ExportFile()
        {
            string fileInput = Path.GetTempFileName();

            SaleRaport row = new SaleRaport();

            ReportHelper.SaveRaport<SaleRaport>(fileInput, "Raport sprzedaży", lRaport, row.GetType());

            if (!string.IsNullOrEmpty(uFTP.PathRap))
            {
                string nazwa1 = string.Format("Raport{0}-{1}-{2}-{3}.xlsx", new object[]
                {
                                DateFrom.ToShortDateString(),
                                DateTo.ToShortDateString(),
                                MagazynId,
                                Category,
                });

                ftpconnect ftpcon = new ftpconnect();
                ftpcon.User = uFTP.User;
                ftpcon.Host = uFTP.Host;
                ftpcon.Port = uFTP.Port;
                ftpcon.Password = uFTP.Pwd;
                ftpcon.UsePasive = uFTP.Pasive;

                bool isOk = ftpcon.UploadFile(fileInput, uFTP.PathRap, nazwa1);
                if (!isOk)
                {
                    if (evLog != null)
                    {
                        evLog.WriteEntry("Raport nie został wysłany na serwer FTP! Szczegóły: " + ftpcon.Error, EventLogEntryType.Error);
                    }

                    return;
                }
            }
            else
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("Błąd eksportu do pliku, brak parametrów połączenia z FTP!", EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// In the interactive branch the grid as currently displayed, with its sort and filters, is
        /// exported into memory first. It is then written to exportFile, and FileMode.Create
        /// overwrites an existing file.
        /// </summary>
        private void bWFile_DoWork(object sender, DoWorkEventArgs e)
        {
            ErrMsg = string.Empty;

            try
            {
                if (IsBackground)
                {
                    ExportFile();
                }
                else
                {
                    using (var ms = new MemoryStream())
                    {
                        GridViewSpreadExport spreadExport = new GridViewSpreadExport(dGProdukty);

                        SpreadExportRenderer renderer = new SpreadExportRenderer();
                        spreadExport.RunExport(ms, renderer);

                        using (var fs = new FileStream(exportFile, FileMode.Create, FileAccess.Write))
                        {
                            ms.WriteTo(fs);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                ErrMsg = "Wystąpił błąd eksportu! Szczegóły: " + ex.Message;

                if (evLog != null)
                {
                    evLog.WriteEntry("Wystąpił błąd eksportu! Szczegóły: " + ex.Message, EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// On error only a generic message is shown; the details are in ErrMsg and the event log.
        /// The success message names exportFile in both export modes.
        /// </summary>
        private void bWFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!string.IsNullOrEmpty(ErrMsg))
            {
                MessageBox.Show(this, "Wystąpił błąd podczas eksportu!", "Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(this, string.Format("Dane wyeksportowane do pliku {0}!", exportFile), "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            radWaitingBar1.Text = string.Empty;
            radWaitingBar1.StopWaiting();
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid columns bind to SaleRaport properties through FieldName, and the sort descriptor
        /// orders rows by Category ascending. Each BackgroundWorker's DoWork and RunWorkerCompleted
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn4 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn5 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn6 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_raport_sprzedazy_cs));
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dGProdukty = new Telerik.WinControls.UI.RadGridView();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.rGBParameters = new Telerik.WinControls.UI.RadGroupBox();
            this.rbutExport = new Telerik.WinControls.UI.RadButton();
            this.butRaport = new Telerik.WinControls.UI.RadButton();
            this.rDDLCategory = new Telerik.WinControls.UI.RadDropDownList();
            this.rLabelCategory = new Telerik.WinControls.UI.RadLabel();
            this.rLabelTo = new Telerik.WinControls.UI.RadLabel();
            this.rLabelFrom = new Telerik.WinControls.UI.RadLabel();
            this.rDTPTo = new Telerik.WinControls.UI.RadDateTimePicker();
            this.rDTPFrom = new Telerik.WinControls.UI.RadDateTimePicker();
            this.bWLoad = new System.ComponentModel.BackgroundWorker();
            this.bWRaport = new System.ComponentModel.BackgroundWorker();
            this.bWFile = new System.ComponentModel.BackgroundWorker();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGProdukty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGProdukty.MasterTemplate)).BeginInit();
            this.dGProdukty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rGBParameters)).BeginInit();
            this.rGBParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbutExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.butRaport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDDLCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rLabelCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rLabelTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rLabelFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDTPTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDTPFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dGProdukty, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.rGBParameters, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1003, 455);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // dGProdukty
            // 
            this.dGProdukty.AutoScroll = true;
            this.dGProdukty.Controls.Add(this.radWaitingBar1);
            this.dGProdukty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGProdukty.Location = new System.Drawing.Point(4, 154);
            this.dGProdukty.Margin = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.dGProdukty.MasterTemplate.AllowAddNewRow = false;
            this.dGProdukty.MasterTemplate.AllowCellContextMenu = false;
            this.dGProdukty.MasterTemplate.AllowColumnChooser = false;
            this.dGProdukty.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dGProdukty.MasterTemplate.AllowDeleteRow = false;
            this.dGProdukty.MasterTemplate.AllowDragToGroup = false;
            this.dGProdukty.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewTextBoxColumn1.FieldName = "SKU";
            gridViewTextBoxColumn1.HeaderText = "Indeks katalogowy";
            gridViewTextBoxColumn1.Name = "SKU";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 125;
            gridViewTextBoxColumn2.FieldName = "EAN";
            gridViewTextBoxColumn2.HeaderText = "Kod kreskowy";
            gridViewTextBoxColumn2.Name = "EAN";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 125;
            gridViewTextBoxColumn3.FieldName = "Name";
            gridViewTextBoxColumn3.HeaderText = "Nazwa produktu";
            gridViewTextBoxColumn3.Name = "Name";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 225;
            gridViewTextBoxColumn4.FieldName = "Category";
            gridViewTextBoxColumn4.HeaderText = "Kategoria asortymentowa";
            gridViewTextBoxColumn4.Name = "Category";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.SortOrder = Telerik.WinControls.UI.RadSortOrder.Ascending;
            gridViewTextBoxColumn4.Width = 150;
            gridViewTextBoxColumn5.FieldName = "Producer";
            gridViewTextBoxColumn5.HeaderText = "Producent";
            gridViewTextBoxColumn5.Name = "Producer";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 150;
            gridViewDecimalColumn1.FieldName = "Qty";
            gridViewDecimalColumn1.HeaderText = "Ilość";
            gridViewDecimalColumn1.Name = "Qty";
            gridViewDecimalColumn1.ReadOnly = true;
            gridViewDecimalColumn1.Width = 100;
            gridViewDecimalColumn2.FieldName = "Sale";
            gridViewDecimalColumn2.HeaderText = "Sprzedaż";
            gridViewDecimalColumn2.Name = "Sale";
            gridViewDecimalColumn2.ReadOnly = true;
            gridViewDecimalColumn2.Width = 150;
            gridViewDecimalColumn3.FieldName = "Costs";
            gridViewDecimalColumn3.HeaderText = "Koszt";
            gridViewDecimalColumn3.Name = "Costs";
            gridViewDecimalColumn3.ReadOnly = true;
            gridViewDecimalColumn3.Width = 150;
            gridViewDecimalColumn4.FieldName = "Profit";
            gridViewDecimalColumn4.HeaderText = "Zysk";
            gridViewDecimalColumn4.Name = "Profit";
            gridViewDecimalColumn4.ReadOnly = true;
            gridViewDecimalColumn4.Width = 150;
            gridViewDecimalColumn5.FieldName = "Margin";
            gridViewDecimalColumn5.HeaderText = "Narzut %";
            gridViewDecimalColumn5.Name = "Margin";
            gridViewDecimalColumn5.ReadOnly = true;
            gridViewDecimalColumn5.Width = 150;
            gridViewDecimalColumn6.FieldName = "Margin2";
            gridViewDecimalColumn6.HeaderText = "Marża %";
            gridViewDecimalColumn6.Name = "Margin2";
            gridViewDecimalColumn6.ReadOnly = true;
            gridViewDecimalColumn6.Width = 150;
            this.dGProdukty.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewDecimalColumn1,
            gridViewDecimalColumn2,
            gridViewDecimalColumn3,
            gridViewDecimalColumn4,
            gridViewDecimalColumn5,
            gridViewDecimalColumn6});
            this.dGProdukty.MasterTemplate.EnableFiltering = true;
            this.dGProdukty.MasterTemplate.EnableGrouping = false;
            this.dGProdukty.MasterTemplate.MultiSelect = true;
            sortDescriptor1.PropertyName = "Category";
            this.dGProdukty.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
            this.dGProdukty.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGProdukty.Name = "dGProdukty";
            this.dGProdukty.ShowGroupPanel = false;
            this.dGProdukty.Size = new System.Drawing.Size(995, 297);
            this.dGProdukty.TabIndex = 3;
            this.dGProdukty.ThemeName = "Windows11";
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(481, 133);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.Size = new System.Drawing.Size(70, 70);
            this.radWaitingBar1.TabIndex = 0;
            this.radWaitingBar1.Text = "radWaitingBar1";
            this.radWaitingBar1.ThemeName = "Windows11";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 100;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            this.dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            // 
            // rGBParameters
            // 
            this.rGBParameters.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.rGBParameters.Controls.Add(this.rbutExport);
            this.rGBParameters.Controls.Add(this.butRaport);
            this.rGBParameters.Controls.Add(this.rDDLCategory);
            this.rGBParameters.Controls.Add(this.rLabelCategory);
            this.rGBParameters.Controls.Add(this.rLabelTo);
            this.rGBParameters.Controls.Add(this.rLabelFrom);
            this.rGBParameters.Controls.Add(this.rDTPTo);
            this.rGBParameters.Controls.Add(this.rDTPFrom);
            this.rGBParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rGBParameters.HeaderText = "Parametry raportu";
            this.rGBParameters.Location = new System.Drawing.Point(3, 3);
            this.rGBParameters.Name = "rGBParameters";
            this.rGBParameters.Size = new System.Drawing.Size(997, 144);
            this.rGBParameters.TabIndex = 0;
            this.rGBParameters.Text = "Parametry raportu";
            this.rGBParameters.ThemeName = "Windows11";
            // 
            // rbutExport
            // 
            this.rbutExport.Location = new System.Drawing.Point(747, 100);
            this.rbutExport.Name = "rbutExport";
            this.rbutExport.Size = new System.Drawing.Size(159, 24);
            this.rbutExport.TabIndex = 6;
            this.rbutExport.Text = "Eksport do pliku";
            this.rbutExport.ThemeName = "Windows11";
            this.rbutExport.Click += new System.EventHandler(this.rbutExport_Click);
            // 
            // butRaport
            // 
            this.butRaport.Location = new System.Drawing.Point(559, 100);
            this.butRaport.Name = "butRaport";
            this.butRaport.Size = new System.Drawing.Size(159, 24);
            this.butRaport.TabIndex = 5;
            this.butRaport.Text = "Generuj raport";
            this.butRaport.ThemeName = "Windows11";
            this.butRaport.Click += new System.EventHandler(this.butRaport_Click);
            // 
            // rDDLCategory
            // 
            this.rDDLCategory.DropDownAnimationEnabled = true;
            this.rDDLCategory.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.rDDLCategory.Location = new System.Drawing.Point(218, 57);
            this.rDDLCategory.Name = "rDDLCategory";
            this.rDDLCategory.Size = new System.Drawing.Size(332, 20);
            this.rDDLCategory.TabIndex = 4;
            this.rDDLCategory.Text = "radDropDownList1";
            // 
            // rLabelCategory
            // 
            this.rLabelCategory.Location = new System.Drawing.Point(34, 57);
            this.rLabelCategory.Name = "rLabelCategory";
            this.rLabelCategory.Size = new System.Drawing.Size(134, 18);
            this.rLabelCategory.TabIndex = 3;
            this.rLabelCategory.Text = "Kategoria asortymentowa:";
            // 
            // rLabelTo
            // 
            this.rLabelTo.Location = new System.Drawing.Point(437, 23);
            this.rLabelTo.Name = "rLabelTo";
            this.rLabelTo.Size = new System.Drawing.Size(46, 18);
            this.rLabelTo.TabIndex = 3;
            this.rLabelTo.Text = "Data do:";
            // 
            // rLabelFrom
            // 
            this.rLabelFrom.Location = new System.Drawing.Point(34, 22);
            this.rLabelFrom.Name = "rLabelFrom";
            this.rLabelFrom.Size = new System.Drawing.Size(46, 18);
            this.rLabelFrom.TabIndex = 2;
            this.rLabelFrom.Text = "Data od:";
            // 
            // rDTPTo
            // 
            this.rDTPTo.Location = new System.Drawing.Point(559, 21);
            this.rDTPTo.Name = "rDTPTo";
            this.rDTPTo.Size = new System.Drawing.Size(164, 20);
            this.rDTPTo.TabIndex = 1;
            this.rDTPTo.TabStop = false;
            this.rDTPTo.Text = "14.09.2023";
            this.rDTPTo.Value = new System.DateTime(2023, 9, 14, 10, 2, 14, 298);
            // 
            // rDTPFrom
            // 
            this.rDTPFrom.Location = new System.Drawing.Point(218, 21);
            this.rDTPFrom.Name = "rDTPFrom";
            this.rDTPFrom.Size = new System.Drawing.Size(164, 20);
            this.rDTPFrom.TabIndex = 0;
            this.rDTPFrom.TabStop = false;
            this.rDTPFrom.Text = "14.09.2023";
            this.rDTPFrom.Value = new System.DateTime(2023, 9, 14, 10, 2, 14, 298);
            // 
            // bWLoad
            // 
            this.bWLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWLoad_DoWork);
            this.bWLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWLoad_RunWorkerCompleted);
            // 
            // bWRaport
            // 
            this.bWRaport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWRaport_DoWork);
            this.bWRaport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWRaport_RunWorkerCompleted);
            // 
            // bWFile
            // 
            this.bWFile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWFile_DoWork);
            this.bWFile.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWFile_RunWorkerCompleted);
            // 
            // w_raport_sprzedazy_cs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1003, 455);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "w_raport_sprzedazy_cs";
            this.Text = "Raport sprzedaży";
            this.ThemeName = "Windows11";
            this.Load += new System.EventHandler(this.w_raport_sprzedazy_cs_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGProdukty.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGProdukty)).EndInit();
            this.dGProdukty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rGBParameters)).EndInit();
            this.rGBParameters.ResumeLayout(false);
            this.rGBParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbutExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.butRaport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDDLCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rLabelCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rLabelTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rLabelFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDTPTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rDTPFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadGroupBox rGBParameters;
        private Telerik.WinControls.UI.RadDateTimePicker rDTPFrom;
        private Telerik.WinControls.UI.RadLabel rLabelTo;
        private Telerik.WinControls.UI.RadLabel rLabelFrom;
        private Telerik.WinControls.UI.RadDateTimePicker rDTPTo;
        private Telerik.WinControls.UI.RadDropDownList rDDLCategory;
        private Telerik.WinControls.UI.RadLabel rLabelCategory;
        private Telerik.WinControls.UI.RadGridView dGProdukty;
        private Telerik.WinControls.UI.RadButton butRaport;
        /// <summary>
        /// One worker per task: bWLoad for categories, bWRaport for the report and bWFile for
        /// export; they share ErrMsg, so overlapping runs would overwrite each other's error.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bWLoad;
        private System.ComponentModel.BackgroundWorker bWRaport;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private Telerik.WinControls.UI.RadButton rbutExport;
        private System.ComponentModel.BackgroundWorker bWFile;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;

        #endregion
    }
}
