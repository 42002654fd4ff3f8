/*
 * Shows the event log entries of one shop in a filterable grid and lets the user clear them,
 * report them or export them. Loading and deleting run on two BackgroundWorkers that share errMsg,
 * Errors and the waiting bar, and a finished delete starts a fresh load. Each load first removes
 * this shop's entries older than seven days, except ev_Type 12, and then reads what is left.
 * Through the context menu, selected rows' descriptions go out through licencje.SetError, using
 * uLicense, uWebserwis and Version, which the caller must set first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ixraLio.objekty;
using EventLog = wapro2sklep.model.EventLog;
using wapro2sklep.model;
using calbetro.Connection.Service;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using Telerik.WinControls.Export;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Wapro
{
    public class w_error : RadForm
    {
        /// <summary>
        /// Shop id that every query filters ev_Sklep on; set it before the form loads, because Load
        /// starts the first query.
        /// </summary>
        public int IdUstawienia;
        /// <summary>
        /// Written by both workers on their background threads and read in their completed
        /// handlers; empty means the last run succeeded.
        /// </summary>
        private string errMsg;
        private HelpProvider helpProvider;
        private DataSet ds;
        private readonly SqlConnection Conn;

        private Licencja cbl;
        private Webserwis cbm;
        private string cbn;
        /// <summary>
        /// Chosen by the key handler before bWdel starts, and read by bWdel_DoWork to pick between
        /// emptying the table and deleting in batches.
        /// </summary>
        private bool truncate;
        /// <summary>
        /// Set to 0 after any delete run that throws no exception.
        /// </summary>
        public int ErrorCounts;

        /// <summary>
        /// Grid data source; both DoWork methods replace it on their worker thread, and only the
        /// completed handler binds it to the grid.
        /// </summary>
        private List<EventLog> Errors;

        private IContainer components;
        private BackgroundWorker bWLoad;
        private Panel panel1;
        private RadGridView dgvEV;
        private BackgroundWorker bWdel;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem usuńToolStripMenuItem;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private RadWaitingBar radWaitingBar1;
        private DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private ToolStripMenuItem eksportDoPlikuToolStripMenuItem;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;

        public Licencja uLicense
        {
            get { return cbl; }
            set { cbl = value; }
        }

        public Webserwis uWebserwis
        {
            get { return cbm; }
            set { cbm = value; }
        }

        public string Version
        {
            get { return cbn; }
            set { cbn = value; }
        }

        /// <summary>
        /// The list is created before InitializeComponent, so Errors is never null, even if a load
        /// fails.
        /// </summary>
        public w_error(SqlConnection conn)
        {
            errMsg = string.Empty;
            ds = new DataSet();
            Errors = new List<EventLog>();
            InitializeComponent();
            Conn = conn;
        }

        #region Events

        /// <summary>
        /// Sets up F1 help for the form, then starts the first load with the spinner shown over the
        /// grid panel.
        /// </summary>
        private void w_error_Load(object sender, EventArgs e)
        {
            helpProvider = new HelpProvider
            {
                HelpNamespace = "https://help.example/wiki/po%C5%82%C4%85czenie_z_emautomater-w2s"
            };
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider.SetHelpKeyword(this,
                "B%C5%82%C4%99dy_i_Komunikaty_-_Sklep.example#pomoc_do_formatki_b.C5.82.C4.99dy_i_komunikaty");
            bWLoad.RunWorkerAsync();
            
          radWaitingBar1.Text = "Ładowanie";
          radWaitingBar1.AssociatedControl = panel1;

            radWaitingBar1.StartWaiting();
        }

        private void dgvEV_KeyDown(object sender, KeyEventArgs e)
        {
            // While a delete is running, every key in the grid only shows the warning. F5 and F8 are
            // also ignored while a load is already running, because RunWorkerAsync throws on a busy
            // worker and both workers share errMsg and Errors.
            if (!bWdel.IsBusy)
            {
                if (e.KeyCode == Keys.F8 && e.Control && !bWLoad.IsBusy)
                {
                    radWaitingBar1.Text = "Usuwanie wszystkich...";

                    radWaitingBar1.StartWaiting();

                    truncate = true;

                    bWdel.RunWorkerAsync();
                }
                else if (e.KeyCode == Keys.F8 && !bWLoad.IsBusy)
                {
                    radWaitingBar1.Text = "Usuwanie...";

                    radWaitingBar1.StartWaiting();

                    truncate = false;

                    bWdel.RunWorkerAsync();
                }
                else if (e.KeyCode == Keys.F5 && !bWLoad.IsBusy)
                {
                    radWaitingBar1.Text = "Załdowanie danych...";

                    radWaitingBar1.StartWaiting();

                    bWLoad.RunWorkerAsync();
                }
            }
            else
                MessageBox.Show(this, @"Aktkualnie trwa odświeżanie danych, proszę spróbować ponownie za ok minutę.",
                    Language.Sprawdz, MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
        }

        private void w_error_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bWLoad.IsBusy || bWdel.IsBusy)
            {
                MessageBox.Show(this,
                    @"Aktkualnie trwa połączenie z bazą danych. Proszę poczekać na zakończenie operacji.", Language.Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                e.Cancel = true;
            }

            GC.Collect();
        }

        #endregion

        #region BackgroundThread

        /// <summary>
        /// Runs on the worker thread and touches no controls; results go back through Errors and
        /// errMsg.
        /// </summary>
        private void bWLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            errMsg = string.Empty;
            // Cutoff for the purge: with a local time of 10:00 on the 15th, entries dated before
            // 10:00 on the 8th are removed.
            DateTime czas = DateTime.Now.AddDays(-7);
            try
            {
                using (emow2s context = new emow2s(Form1.GetConnStr("emowserwis", 010)))
                {
                    // CommandTimeout 0 lets the purge and the read run with no time limit.
                    context.Database.CommandTimeout = 0;
                    // The purge is sent in batches of 1000 rows and skips entries of type 12, so
                    // those stay in the list however old they are.
                    context.BulkDelete(
                        context.EventLog.Where(x => x.ev_Sklep == IdUstawienia && x.ev_Data < czas && x.ev_Type != 12),
                        options => { options.BatchSize = 1000; });
                    
                    Errors =
                        context.EventLog.Where(x => x.ev_Sklep == IdUstawienia)
                            .ToList();
                }
            }
            catch (Exception exception)
            {
                errMsg = exception.Message;
            }
        }

        /// <summary>
        /// Runs on the UI thread once the load ends; on failure the grid keeps its old data.
        /// </summary>
        private void bWLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (errMsg != string.Empty)
            {
                MessageBox.Show(this, @"Błąd połączenia z bazą danych.\n" + errMsg,
                    Language.Error, MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
            else
            {
                GridViewComboBoxColumn gridViewComboBoxColumn =
                    dgvEV.Columns["colev_Type"] as GridViewComboBoxColumn;
                // The Typ column shows the Key of the Errors.Types entry whose Value matches
                // ev_Type.
                gridViewComboBoxColumn.DataSource = bralaVik.Helpers.New.Errors.Types;

                gridViewComboBoxColumn.DisplayMember = "Key";
                gridViewComboBoxColumn.ValueMember = "Value";

                dgvEV.DataSource = Errors;

                Text = $@"W2S - lista zdażeń - ilość rekordów {Errors.Count()}";
                // Filter typing waits 1000 ms before the grid applies it.
                TimeAutoFilterDelay(dgvEV, 1000);
            }

            radWaitingBar1.StopWaiting();
        }

        /// <summary>
        /// Sets the filter delay in milliseconds on every column, and does nothing for a null grid
        /// or one with no columns.
        /// </summary>
        public static void TimeAutoFilterDelay(RadGridView grid, int delay)
        {
            if (grid != null && grid.Columns != null && grid.Columns.Count > 0)
                foreach (GridViewDataColumn gvdc in grid.Columns)
                    gvdc.AutoFilterDelay = delay;
        }

        /// <summary>
        /// Deletes with a new context on each pass of the loop, and loops only while a batch pass
        /// found rows.
        /// </summary>
        private void bWdel_DoWork(object sender, DoWorkEventArgs e)
        {
            errMsg = string.Empty;
            bool dalej = false;
            try
            {
                do
                {
                    using (emow2s context = new emow2s(Form1.GetConnStr("emowserwis", 010)))
                    {
                        context.Database.CommandTimeout = 0;
                        if (truncate)
                        {
                            dalej = false;
                            // Ctrl+F8 path: a single TRUNCATE empties the whole EventLog table,
                            // not only this shop's rows, so dalej stays false and the loop runs
                            // once.
                            context.Database.ExecuteSqlCommand("TRUNCATE TABLE [dbo].[EventLog]");
                        }
                        else
                        {
                            dalej = false;
                            // Reads at most 10,000 of this shop's entries that are not type 12 and
                            // bulk-deletes them. For 25,000 such rows the passes delete 10,000,
                            // 10,000 and 5,000, and a fourth pass finds none and ends the loop.
                            // Type 12 entries are never deleted here.
                            Errors =
                                context.EventLog.Where(x => x.ev_Sklep == IdUstawienia && x.ev_Type != 12)
                                    .Take(10000)
                                    .ToList();

                            ICollection<EventLog> query = Errors;
                           
                            if (query.Count > 0)
                            {
                                dalej = true;
                                context.BulkDelete(query);
                            }
                        }
                    }
                } while (dalej);

                ErrorCounts = 0;
            }
            catch (Exception exception)
            {
                errMsg = exception.Message;
            }
        }

        /// <summary>
        /// After a successful delete the grid is reloaded, so it shows what remains in the table
        /// and not the emptied Errors list.
        /// </summary>
        private void bWdel_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (errMsg != string.Empty)
            {
                MessageBox.Show(this, @"Błąd połączenia z bazą danych.\n" + errMsg,
                    Language.Error, MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
            else if (!bWLoad.IsBusy)
            {
                bWLoad.RunWorkerAsync();
            }

          radWaitingBar1.StopWaiting();

        }

        #endregion

        #region Menu

        /// <summary>
        /// Sends one request per selected row, with that row's Opis text as the message, and shows
        /// one result box per row.
        /// </summary>
        private void usuńToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvEV.SelectedRows.Count > 0)
            {
                foreach (GridViewRowInfo row in dgvEV.SelectedRows)
                {
                    API.Object.ErrorObject objekt = licencje.SetError(new API.Request.Error
                    {
                        Software = 13,
                        Engine = uWebserwis.typWebserwisu,
                        ErrorMessage = row.Cells["colev_Opis"].Value.ToString(),
                        Key = uLicense.User,
                        License = uLicense.Pwd,
                        Version = Version
                    });

                    if (objekt.Error)
                        MessageBox.Show(this, @"Nie udało się dodać wiadomości.", Language.Error, MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                    else
                        MessageBox.Show(this, @"Wiadomość została wysłana do Wapro.", Language.Info,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                }
            }
            else
                MessageBox.Show(this, @"Nie wybrano żadnego wiersza.", Language.Sprawdz, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Column index 2 is Opis, the third column added in InitializeComponent, so the dialog
        /// opens only on a double-click in that column. The text comes from the first selected row.
        /// </summary>
        private void dgvEV_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 2)
                {
                    var opis = new w_error_opis
                    {
                        ErrMsg = dgvEV.SelectedRows[0].Cells[2].Value.ToString()
                    };
                    opis.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Exports the grid's current rows and columns to an xlsx file chosen by the user.
        /// </summary>
        private void eksportDoPlikuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = @"XLSX files (*.xlsx)|*.xlsx",
                RestoreDirectory = true
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    string filepath = saveFileDialog.FileName;
                    // The workbook is built in memory first, so the file is created only after
                    // RunExport has finished.
                    using (var stream = new System.IO.MemoryStream())
                    {
                        var gvexporter = new GridViewSpreadExport(dgvEV);
                        var spreadRenderer = new Telerik.WinControls.Export.SpreadExportRenderer();
                        gvexporter.RunExport(stream, spreadRenderer);

                        using (var fileStream = new System.IO.FileStream(filepath, System.IO.FileMode.Create,
                            System.IO.FileAccess.Write))
                        {
                            stream.WriteTo(fileStream);
                        }
                    }

                    MessageBox.Show(this, @"Wyeksportowano dane", Language.Info, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, @"Błąd połączenia z bazą danych.\n" + ex.Message,
                        Language.Error, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                }
            }
        }

        #endregion

        #region Grid events

        /// <summary>
        /// Cancels the grid's own copy and puts only the current cell's text on the clipboard; a
        /// null cell copies nothing.
        /// </summary>
        private void dgvEV_Copying(object sender, GridViewClipboardEventArgs e)
        {
            e.Cancel = true;
            if (dgvEV.CurrentCell.Value != null)
            {
                e.DataObject.SetData(DataFormats.Text, false, dgvEV.CurrentCell.Value.ToString());

                Clipboard.SetDataObject(e.DataObject);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the components container, which holds the context menu, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Column FieldNames bind to EventLog properties, and the colev_* Names are the keys that
        /// the other handlers use to look up columns and cells.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            GridViewTextBoxColumn colId = new GridViewTextBoxColumn();
            GridViewTextBoxColumn colData = new GridViewTextBoxColumn();
            GridViewTextBoxColumn colOpis = new GridViewTextBoxColumn();
            GridViewComboBoxColumn colType = new GridViewComboBoxColumn();
            GridViewTextBoxColumn colSklep = new GridViewTextBoxColumn();
            GridViewTextBoxColumn colZrodlo = new GridViewTextBoxColumn();
            TableViewDefinition tableViewDefinition1 = new TableViewDefinition();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(w_error));
            bWLoad = new BackgroundWorker();
            panel1 = new Panel();
            dgvEV = new RadGridView();
            contextMenuStrip1 = new ContextMenuStrip(components);
            usuńToolStripMenuItem = new ToolStripMenuItem();
            eksportDoPlikuToolStripMenuItem = new ToolStripMenuItem();
            bWdel = new BackgroundWorker();
            windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            radWaitingBar1 = new RadWaitingBar();
            dotsSpinnerWaitingBarIndicatorElement1 = new DotsSpinnerWaitingBarIndicatorElement();
            windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            panel1.SuspendLayout();
            ((ISupportInitialize)dgvEV).BeginInit();
            ((ISupportInitialize)dgvEV.MasterTemplate).BeginInit();
            contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)radWaitingBar1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // bWLoad
            // 
            bWLoad.DoWork += bWLoad_DoWork;
            bWLoad.RunWorkerCompleted += bWLoad_RunWorkerCompleted;
            // 
            // panel1
            // 
            panel1.Controls.Add(dgvEV);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(4);
            panel1.Name = "panel1";
            panel1.Size = new Size(918, 547);
            panel1.TabIndex = 5;
            // 
            // dgvEV
            // 
            dgvEV.ContextMenuStrip = contextMenuStrip1;
            dgvEV.Dock = DockStyle.Fill;
            dgvEV.Location = new Point(0, 0);
            dgvEV.Margin = new Padding(4);
            dgvEV.MasterTemplate.AllowAddNewRow = false;
            dgvEV.MasterTemplate.AllowCellContextMenu = false;
            dgvEV.MasterTemplate.AllowColumnChooser = false;
            dgvEV.MasterTemplate.AllowColumnHeaderContextMenu = false;
            dgvEV.MasterTemplate.AllowDeleteRow = false;
            dgvEV.MasterTemplate.AllowDragToGroup = false;
            dgvEV.MasterTemplate.AllowEditRow = false;
            dgvEV.MasterTemplate.AllowRowHeaderContextMenu = false;
            dgvEV.MasterTemplate.AllowRowResize = false;
            dgvEV.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            colId.AllowResize = false;
            colId.DataType = typeof(long);
            colId.FieldName = "ev_Id";
            colId.HeaderText = "Id";
            colId.Name = "colev_Id";
            colId.ReadOnly = true;
            colId.Width = 86;
            colData.AllowResize = false;
            colData.DataType = typeof(DateTime);
            colData.FieldName = "ev_Data";
            colData.HeaderText = "Data";
            colData.Name = "colev_Data";
            colData.ReadOnly = true;
            colData.Width = 152;
            colOpis.FieldName = "ev_Opis";
            colOpis.HeaderText = "Opis";
            colOpis.Name = "colev_Opis";
            colOpis.ReadOnly = true;
            colOpis.Width = 305;
            colType.FieldName = "ev_Type";
            colType.HeaderText = "Typ";
            colType.MinWidth = 125;
            colType.Name = "colev_Type";
            colType.ReadOnly = true;
            colType.Width = 125;
            colSklep.DataType = typeof(int);
            colSklep.FieldName = "ev_Sklep";
            colSklep.HeaderText = "Sklep";
            colSklep.MinWidth = 75;
            colSklep.Name = "colev_Sklep";
            colSklep.ReadOnly = true;
            colSklep.Width = 100;
            colZrodlo.FieldName = "ev_Zrodlo";
            colZrodlo.HeaderText = "Źródło";
            colZrodlo.MinWidth = 100;
            colZrodlo.Name = "colev_Zrodlo";
            colZrodlo.ReadOnly = true;
            colZrodlo.Width = 134;
            dgvEV.MasterTemplate.Columns.AddRange(new GridViewDataColumn[]
            {
                colId, colData, colOpis, colType, colSklep, colZrodlo
            });
            dgvEV.MasterTemplate.EnableFiltering = true;
            dgvEV.MasterTemplate.EnableGrouping = false;
            dgvEV.MasterTemplate.ViewDefinition = tableViewDefinition1;
            dgvEV.Name = "dgvEV";
            dgvEV.ReadOnly = true;
            dgvEV.Size = new Size(918, 547);
            dgvEV.TabIndex = 0;
            dgvEV.ThemeName = "Windows11";
            dgvEV.CellDoubleClick += dgvEV_CellDoubleClick;
            dgvEV.Copying += dgvEV_Copying;
            dgvEV.KeyDown += dgvEV_KeyDown;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.ImageScalingSize = new Size(20, 20);
            contextMenuStrip1.Items.AddRange(new ToolStripItem[]
            {
                usuńToolStripMenuItem, eksportDoPlikuToolStripMenuItem
            });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(164, 56);
            // 
            // usuńToolStripMenuItem
            // 
            usuńToolStripMenuItem.Image = (Image)resources.GetObject("usuńToolStripMenuItem.Image");
            usuńToolStripMenuItem.Name = "usuńToolStripMenuItem";
            usuńToolStripMenuItem.Size = new Size(163, 26);
            usuńToolStripMenuItem.Text = "Wyślij zgłoszenie";
            usuńToolStripMenuItem.Click += usuńToolStripMenuItem_Click;
            // 
            // eksportDoPlikuToolStripMenuItem
            // 
            eksportDoPlikuToolStripMenuItem.Image = (Image)resources.GetObject("eksportDoPlikuToolStripMenuItem.Image");
            eksportDoPlikuToolStripMenuItem.Name = "eksportDoPlikuToolStripMenuItem";
            eksportDoPlikuToolStripMenuItem.Size = new Size(163, 26);
            eksportDoPlikuToolStripMenuItem.Text = "Eksport do pliku";
            eksportDoPlikuToolStripMenuItem.Click += eksportDoPlikuToolStripMenuItem_Click;
            // 
            // bWdel
            // 
            bWdel.DoWork += bWdel_DoWork;
            bWdel.RunWorkerCompleted += bWdel_RunWorkerCompleted;
            // 
            // radWaitingBar1
            // 
            radWaitingBar1.Location = new Point(342, 207);
            radWaitingBar1.Name = "radWaitingBar1";
            radWaitingBar1.ShowText = true;
            radWaitingBar1.Size = new Size(148, 146);
            radWaitingBar1.TabIndex = 6;
            radWaitingBar1.ThemeName = "Windows11";
            radWaitingBar1.WaitingIndicators.Add(dotsSpinnerWaitingBarIndicatorElement1);
            radWaitingBar1.WaitingSpeed = 100;
            radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            dotsSpinnerWaitingBarIndicatorElement1.DisabledTextRenderingHint =
                System.Drawing.Text.TextRenderingHint.SystemDefault;
            dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            dotsSpinnerWaitingBarIndicatorElement1.Text = "dotsSpinnerWaitingBarIndicatorElement1";
            dotsSpinnerWaitingBarIndicatorElement1.TextRenderingHint =
                System.Drawing.Text.TextRenderingHint.SystemDefault;
            dotsSpinnerWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // w_error
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(918, 547);
            Controls.Add(radWaitingBar1);
            Controls.Add(panel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4);
            Name = "w_error";
            Text = "W2S - lista zdażeń";
            ThemeName = "Windows11";
            FormClosing += w_error_FormClosing;
            Load += w_error_Load;
            panel1.ResumeLayout(false);
            ((ISupportInitialize)dgvEV.MasterTemplate).EndInit();
            ((ISupportInitialize)dgvEV).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)radWaitingBar1).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
