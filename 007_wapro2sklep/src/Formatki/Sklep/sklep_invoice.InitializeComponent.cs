/*
 * Builds the invoice form's interface and two helpers around it. InitializeComponent lays out a
 * two-row table: a filterable grid with ten columns spanning the top row, all read-only except the
 * checkbox column, with a spinner on top of it and a context menu, and below it the export button
 * and a stop button that starts disabled. Clicks, grid copying and form load are wired to the
 * class's handlers. Two background workers handle loading and exporting; only the export worker
 * reports progress and accepts cancellation.
 */
using Telerik.WinControls.UI;
using Telerik.WinControls.Enumerations;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class sklep_invoice : RadForm
    {
        /// <summary>
        /// Holds one order's fields read from the ERP as get/set properties over backing fields,
        /// with no validation, so unset members keep their type defaults.
        /// </summary>
        public class ErpOrder
        {
            // Klasa reprezentući interesujące nas pola który można wyczytać z erp

            private int _ID;
            private string _Kontrahent;
            private string _NIP;
            private string _EMAIL;
            private string _NUMER;
            private string _FORMA_PLATNOSCI;
            private string _KOD;
            private string _MIEJSCOWOSC;
            private string _ULICA;
            private System.DateTime _DATA;
            private decimal _Przelicznik;
            private decimal _Netto;
            private decimal _Brutto;
            private string _WALUTA;
            private string _KRAJ;
            private string _TELEFON_FIRMOWY;

            public int ID { get => _ID; set => _ID = value; }
            public string Kontrahent { get => _Kontrahent; set => _Kontrahent = value; }
            public string NIP { get => _NIP; set => _NIP = value; }
            public string EMAIL { get => _EMAIL; set => _EMAIL = value; }
            public string NUMER { get => _NUMER; set => _NUMER = value; }
            public string FORMA_PLATNOSCI { get => _FORMA_PLATNOSCI; set => _FORMA_PLATNOSCI = value; }
            public string KOD { get => _KOD; set => _KOD = value; }
            public string MIEJSCOWOSC { get => _MIEJSCOWOSC; set => _MIEJSCOWOSC = value; }
            public string ULICA { get => _ULICA; set => _ULICA = value; }
            public System.DateTime DATA { get => _DATA; set => _DATA = value; }
            public decimal Przelicznik { get => _Przelicznik; set => _Przelicznik = value; }
            public decimal Netto { get => _Netto; set => _Netto = value; }
            public decimal Brutto { get => _Brutto; set => _Brutto = value; }
            public string WALUTA { get => _WALUTA; set => _WALUTA = value; }
            public string KRAJ { get => _KRAJ; set => _KRAJ = value; }
            public string TELEFON_FIRMOWY { get => _TELEFON_FIRMOWY; set => _TELEFON_FIRMOWY = value; }
        }

        /// <summary>
        /// Layout is suspended and BeginInit is called before any property is set, then undone in
        /// reverse at the end, so the grid and its template are not re-laid out for each setting.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sklep_invoice));
            GridViewDecimalColumn gridViewDecimalColumn1 = new GridViewDecimalColumn();
            GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new GridViewCheckBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn1 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn2 = new GridViewTextBoxColumn();
            GridViewDecimalColumn gridViewDecimalColumn2 = new GridViewDecimalColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn3 = new GridViewTextBoxColumn();
            GridViewDateTimeColumn gridViewDateTimeColumn1 = new GridViewDateTimeColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn4 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn5 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn6 = new GridViewTextBoxColumn();
            TableViewDefinition tableViewDefinition1 = new TableViewDefinition();
            this.panel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.butPrzerwa = new System.Windows.Forms.Button();
            this.dGVzam = new RadGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zaznaczWszystkieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odznaczWszystkieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radWaitingBar1 = new RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new DotsSpinnerWaitingBarIndicatorElement();
            this.butExport = new System.Windows.Forms.Button();
            this.bWload = new System.ComponentModel.BackgroundWorker();
            this.bWexport = new System.ComponentModel.BackgroundWorker();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam.MasterTemplate)).BeginInit();
            this.dGVzam.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(1243, 505);
            this.panel.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.butPrzerwa, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.dGVzam, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.butExport, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1243, 505);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // butPrzerwa
            // 
            this.butPrzerwa.Enabled = false;
            this.butPrzerwa.Image = ((System.Drawing.Image)(resources.GetObject("butPrzerwa.Image")));
            this.butPrzerwa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butPrzerwa.Location = new System.Drawing.Point(625, 450);
            this.butPrzerwa.Margin = new System.Windows.Forms.Padding(4);
            this.butPrzerwa.Name = "butPrzerwa";
            this.butPrzerwa.Size = new System.Drawing.Size(180, 48);
            this.butPrzerwa.TabIndex = 0;
            this.butPrzerwa.Text = "";
            this.butPrzerwa.UseVisualStyleBackColor = true;
            this.butPrzerwa.Click += new System.EventHandler(this.butPrzerwa_Click);
            // 
            // dGVzam
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.dGVzam, 2);
            this.dGVzam.ContextMenuStrip = this.contextMenuStrip1;
            this.dGVzam.Controls.Add(this.radWaitingBar1);
            this.dGVzam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVzam.EnableHotTracking = false;
            this.dGVzam.Location = new System.Drawing.Point(4, 4);
            this.dGVzam.Margin = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.dGVzam.MasterTemplate.AllowAddNewRow = false;
            this.dGVzam.MasterTemplate.AllowCellContextMenu = false;
            this.dGVzam.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dGVzam.MasterTemplate.AllowDeleteRow = false;
            this.dGVzam.MasterTemplate.AllowDragToGroup = false;
            this.dGVzam.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewDecimalColumn1.DataType = typeof(long);
            gridViewDecimalColumn1.DecimalPlaces = 0;
            gridViewDecimalColumn1.FieldName = "";
            gridViewDecimalColumn1.HeaderText = "";
            gridViewDecimalColumn1.Maximum = new decimal(new int[] { -727379968, 232, 0, 0 });
            gridViewDecimalColumn1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            gridViewDecimalColumn1.Name = "";
            gridViewDecimalColumn1.ReadOnly = true;
            gridViewDecimalColumn1.Width = 100;
            gridViewCheckBoxColumn1.CheckFilteredRows = false;
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.FieldName = "";
            gridViewCheckBoxColumn1.HeaderText = "";
            gridViewCheckBoxColumn1.Name = "";
            gridViewCheckBoxColumn1.Width = 90;
            gridViewTextBoxColumn1.FieldName = "";
            gridViewTextBoxColumn1.HeaderText = "";
            gridViewTextBoxColumn1.Name = "";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 150;
            gridViewTextBoxColumn2.FieldName = "";
            gridViewTextBoxColumn2.HeaderText = "";
            gridViewTextBoxColumn2.Name = "";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 100;
            gridViewDecimalColumn2.FieldName = "";
            gridViewDecimalColumn2.HeaderText = "";
            gridViewDecimalColumn2.Name = "";
            gridViewDecimalColumn2.ReadOnly = true;
            gridViewDecimalColumn2.Width = 100;
            gridViewTextBoxColumn3.FieldName = "";
            gridViewTextBoxColumn3.HeaderText = "";
            gridViewTextBoxColumn3.Name = "";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 100;
            gridViewDateTimeColumn1.FieldName = "";
            gridViewDateTimeColumn1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            gridViewDateTimeColumn1.HeaderText = "";
            gridViewDateTimeColumn1.Name = "";
            gridViewDateTimeColumn1.ReadOnly = true;
            gridViewDateTimeColumn1.Width = 150;
            gridViewTextBoxColumn4.FieldName = "";
            gridViewTextBoxColumn4.HeaderText = "";
            gridViewTextBoxColumn4.Name = "";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 125;
            gridViewTextBoxColumn5.FieldName = "";
            gridViewTextBoxColumn5.HeaderText = "";
            gridViewTextBoxColumn5.Name = "";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 150;
            gridViewTextBoxColumn6.FieldName = "";
            gridViewTextBoxColumn6.HeaderText = "";
            gridViewTextBoxColumn6.Name = "";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 125;
            this.dGVzam.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
            gridViewDecimalColumn1,
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewDecimalColumn2,
            gridViewTextBoxColumn3,
            gridViewDateTimeColumn1,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6});
            this.dGVzam.MasterTemplate.EnableFiltering = true;
            this.dGVzam.MasterTemplate.EnableGrouping = false;
            this.dGVzam.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVzam.Name = "dGVzam";
            this.dGVzam.Size = new System.Drawing.Size(1235, 438);
            this.dGVzam.TabIndex = 2;
            this.dGVzam.ThemeName = "Windows8";
            this.dGVzam.Copying += new GridViewClipboardEventHandler(this.dGVzam_Copying);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zaznaczWszystkieToolStripMenuItem,
            this.odznaczWszystkieToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(172, 48);
            // 
            // zaznaczWszystkieToolStripMenuItem
            // 
            this.zaznaczWszystkieToolStripMenuItem.Name = "zaznaczWszystkieToolStripMenuItem";
            this.zaznaczWszystkieToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.zaznaczWszystkieToolStripMenuItem.Text = "";
            this.zaznaczWszystkieToolStripMenuItem.Click += new System.EventHandler(this.zaznaczWszystkieToolStripMenuItem_Click);
            // 
            // odznaczWszystkieToolStripMenuItem
            // 
            this.odznaczWszystkieToolStripMenuItem.Name = "odznaczWszystkieToolStripMenuItem";
            this.odznaczWszystkieToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.odznaczWszystkieToolStripMenuItem.Text = "";
            this.odznaczWszystkieToolStripMenuItem.Click += new System.EventHandler(this.odznaczWszystkieToolStripMenuItem_Click);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(0, 0);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.Size = new System.Drawing.Size(88, 88);
            this.radWaitingBar1.TabIndex = 1;
            this.radWaitingBar1.Text = "radWaitingBar1";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 100;
            this.radWaitingBar1.WaitingStyle = WaitingBarStyles.DotsSpinner;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            this.dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            // 
            // butExport
            // 
            this.butExport.Image = ((System.Drawing.Image)(resources.GetObject("butExport.Image")));
            this.butExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butExport.Location = new System.Drawing.Point(4, 450);
            this.butExport.Margin = new System.Windows.Forms.Padding(4);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(180, 48);
            this.butExport.TabIndex = 1;
            this.butExport.Text = "";
            this.butExport.UseVisualStyleBackColor = true;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // bWload
            // 
            this.bWload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWload_DoWork);
            this.bWload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWload_ProgressChanged);
            this.bWload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWload_RunWorkerCompleted);
            // 
            // bWexport
            // 
            this.bWexport.WorkerReportsProgress = true;
            this.bWexport.WorkerSupportsCancellation = true;
            this.bWexport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWexport_DoWork);
            this.bWexport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWexport_ProgressChanged);
            this.bWexport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWexport_RunWorkerCompleted);
            // 
            // sklep_invoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1243, 505);
            this.Controls.Add(this.panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "sklep_invoice";
            this.Text = "";
            this.ThemeName = "Windows8";
            this.Load += new System.EventHandler(this.sklep_invoice_Load);
            this.panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam)).EndInit();
            this.dGVzam.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #region Metody klasowe

        /// <summary>
        /// Result is the inverse of Error, so a raport with Error true yields Result false;
        /// SendEmail is taken from the form's uProdukty setting, not from the raport.
        /// </summary>
        private Wapro.w_faktury.ReportInvoice ConvertToReport(Raport raport)
        {
            return new Wapro.w_faktury.ReportInvoice()
            {
                Id = raport.Id,
                Komunikat = raport.Komunikat,
                Kontrahent = raport.Klient,
                Numer = raport.Faktura,
                Result = !raport.Error,
                Send = raport.SendShop,
                SendEmail = this.uProdukty.InvoiceSendMail,
                Zaplacono = raport.Zaplacono
            };
        }

        #endregion
    }
}
