namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_produkty : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(s_produkty));
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn4 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn5 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn6 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.cMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zaznaczToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wszystkoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.wybraneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odznaczToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wszystkoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zaznaczoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eksportDoPlikuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bWload = new System.ComponentModel.BackgroundWorker();
            this.bWexport = new System.ComponentModel.BackgroundWorker();
            this.bwZaznacz = new System.ComponentModel.BackgroundWorker();
            this.bwZaznaczRekordy = new System.ComponentModel.BackgroundWorker();
            this.panel = new System.Windows.Forms.Panel();
            this.tLPkategoria = new System.Windows.Forms.TableLayoutPanel();
            this.butExport = new System.Windows.Forms.Button();
            this.butPrzerwa = new System.Windows.Forms.Button();
            this.dgProdukty = new Telerik.WinControls.UI.RadGridView();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.UruchomHTMLEditorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cMS.SuspendLayout();
            this.panel.SuspendLayout();
            this.tLPkategoria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgProdukty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgProdukty.MasterTemplate)).BeginInit();
            this.dgProdukty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // cMS
            // 
            this.cMS.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zaznaczToolStripMenuItem,
            this.odznaczToolStripMenuItem,
            this.eksportDoPlikuToolStripMenuItem,
            this.UruchomHTMLEditorMenuItem});
            this.cMS.Name = "cMS";
            this.cMS.Size = new System.Drawing.Size(187, 130);
            // 
            // zaznaczToolStripMenuItem
            // 
            this.zaznaczToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wszystkoToolStripMenuItem1,
            this.wybraneToolStripMenuItem});
            this.zaznaczToolStripMenuItem.Name = "zaznaczToolStripMenuItem";
            this.zaznaczToolStripMenuItem.Size = new System.Drawing.Size(186, 26);
            this.zaznaczToolStripMenuItem.Text = "Zaznacz";
            // 
            // wszystkoToolStripMenuItem1
            // 
            this.wszystkoToolStripMenuItem1.Name = "wszystkoToolStripMenuItem1";
            this.wszystkoToolStripMenuItem1.Size = new System.Drawing.Size(123, 22);
            this.wszystkoToolStripMenuItem1.Text = "Wszystko";
            this.wszystkoToolStripMenuItem1.Click += new System.EventHandler(this.wszystkoToolStripMenuItem1_Click);
            // 
            // wybraneToolStripMenuItem
            // 
            this.wybraneToolStripMenuItem.Name = "wybraneToolStripMenuItem";
            this.wybraneToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.wybraneToolStripMenuItem.Text = "Wybrane";
            this.wybraneToolStripMenuItem.Click += new System.EventHandler(this.wybraneToolStripMenuItem_Click);
            // 
            // odznaczToolStripMenuItem
            // 
            this.odznaczToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wszystkoToolStripMenuItem,
            this.zaznaczoneToolStripMenuItem});
            this.odznaczToolStripMenuItem.Name = "odznaczToolStripMenuItem";
            this.odznaczToolStripMenuItem.Size = new System.Drawing.Size(186, 26);
            this.odznaczToolStripMenuItem.Text = "Odznacz";
            // 
            // wszystkoToolStripMenuItem
            // 
            this.wszystkoToolStripMenuItem.Name = "wszystkoToolStripMenuItem";
            this.wszystkoToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.wszystkoToolStripMenuItem.Text = "Wszystko";
            this.wszystkoToolStripMenuItem.Click += new System.EventHandler(this.wszystkoToolStripMenuItem_Click);
            // 
            // zaznaczoneToolStripMenuItem
            // 
            this.zaznaczoneToolStripMenuItem.Name = "zaznaczoneToolStripMenuItem";
            this.zaznaczoneToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.zaznaczoneToolStripMenuItem.Text = "Zaznaczone";
            this.zaznaczoneToolStripMenuItem.Click += new System.EventHandler(this.zaznaczoneToolStripMenuItem_Click);
            // 
            // eksportDoPlikuToolStripMenuItem
            // 
            this.eksportDoPlikuToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("eksportDoPlikuToolStripMenuItem.Image")));
            this.eksportDoPlikuToolStripMenuItem.Name = "eksportDoPlikuToolStripMenuItem";
            this.eksportDoPlikuToolStripMenuItem.Size = new System.Drawing.Size(186, 26);
            this.eksportDoPlikuToolStripMenuItem.Text = "Eksport";
            this.eksportDoPlikuToolStripMenuItem.Click += new System.EventHandler(this.eksportDoPlikuToolStripMenuItem_Click);
            // 
            // bWload
            // 
            this.bWload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWload_DoWork);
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
            // bwZaznacz
            // 
            this.bwZaznacz.WorkerReportsProgress = true;
            this.bwZaznacz.WorkerSupportsCancellation = true;
            this.bwZaznacz.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwZaznacz_DoWork);
            this.bwZaznacz.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwZaznacz_RunWorkerCompleted);
            // 
            // bwZaznaczRekordy
            // 
            this.bwZaznaczRekordy.WorkerReportsProgress = true;
            this.bwZaznaczRekordy.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwZaznaczRekordy_DoWork);
            this.bwZaznaczRekordy.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwZaznaczRekordy_RunWorkerCompleted);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tLPkategoria);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(1168, 693);
            this.panel.TabIndex = 5;
            // 
            // tLPkategoria
            // 
            this.tLPkategoria.ColumnCount = 2;
            this.tLPkategoria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPkategoria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPkategoria.Controls.Add(this.butExport, 0, 1);
            this.tLPkategoria.Controls.Add(this.butPrzerwa, 1, 1);
            this.tLPkategoria.Controls.Add(this.dgProdukty, 0, 0);
            this.tLPkategoria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPkategoria.Location = new System.Drawing.Point(0, 0);
            this.tLPkategoria.Margin = new System.Windows.Forms.Padding(4);
            this.tLPkategoria.Name = "tLPkategoria";
            this.tLPkategoria.RowCount = 2;
            this.tLPkategoria.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPkategoria.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tLPkategoria.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tLPkategoria.Size = new System.Drawing.Size(1168, 693);
            this.tLPkategoria.TabIndex = 0;
            // 
            // butExport
            // 
            this.butExport.Enabled = false;
            this.butExport.Image = ((System.Drawing.Image)(resources.GetObject("butExport.Image")));
            this.butExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butExport.Location = new System.Drawing.Point(4, 640);
            this.butExport.Margin = new System.Windows.Forms.Padding(4);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(180, 48);
            this.butExport.TabIndex = 1;
            this.butExport.Text = "Eksport";
            this.butExport.UseVisualStyleBackColor = true;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // butPrzerwa
            // 
            this.butPrzerwa.Enabled = false;
            this.butPrzerwa.Image = ((System.Drawing.Image)(resources.GetObject("butPrzerwa.Image")));
            this.butPrzerwa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butPrzerwa.Location = new System.Drawing.Point(588, 640);
            this.butPrzerwa.Margin = new System.Windows.Forms.Padding(4);
            this.butPrzerwa.Name = "butPrzerwa";
            this.butPrzerwa.Size = new System.Drawing.Size(180, 48);
            this.butPrzerwa.TabIndex = 0;
            this.butPrzerwa.Text = "Zatrzymaj";
            this.butPrzerwa.UseVisualStyleBackColor = true;
            this.butPrzerwa.Click += new System.EventHandler(this.butPrzerwa_Click);
            // 
            // dgProdukty
            // 
            this.tLPkategoria.SetColumnSpan(this.dgProdukty, 2);
            this.dgProdukty.ContextMenuStrip = this.cMS;
            this.dgProdukty.Controls.Add(this.radWaitingBar1);
            this.dgProdukty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgProdukty.EnableGestures = false;
            this.dgProdukty.Location = new System.Drawing.Point(4, 4);
            this.dgProdukty.Margin = new System.Windows.Forms.Padding(4);
            // 
            // dgProdukty
            // 
            this.dgProdukty.MasterTemplate.AllowAddNewRow = false;
            this.dgProdukty.MasterTemplate.AllowCellContextMenu = false;
            this.dgProdukty.MasterTemplate.AllowColumnChooser = false;
            this.dgProdukty.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dgProdukty.MasterTemplate.AllowDeleteRow = false;
            this.dgProdukty.MasterTemplate.AllowDragToGroup = false;
            this.dgProdukty.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewCheckBoxColumn1.FieldName = "Export";
            gridViewCheckBoxColumn1.HeaderText = "Export";
            gridViewCheckBoxColumn1.Name = "Export";
            gridViewCheckBoxColumn1.Width = 80;
            gridViewTextBoxColumn1.DataType = typeof(long);
            gridViewTextBoxColumn1.FieldName = "Id";
            gridViewTextBoxColumn1.HeaderText = "Id";
            gridViewTextBoxColumn1.Name = "Id";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 80;
            gridViewTextBoxColumn2.Expression = "";
            gridViewTextBoxColumn2.FieldName = "Symbol";
            gridViewTextBoxColumn2.HeaderText = "Symbol";
            gridViewTextBoxColumn2.Name = "Symbol";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 120;
            gridViewTextBoxColumn3.FieldName = "Kod EAN";
            gridViewTextBoxColumn3.HeaderText = "Kod EAN";
            gridViewTextBoxColumn3.Name = "Kod EAN";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 150;
            gridViewTextBoxColumn4.FieldName = "Kod GTIN";
            gridViewTextBoxColumn4.HeaderText = "Kod GTIN";
            gridViewTextBoxColumn4.Name = "Kod GTIN";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 150;
            gridViewTextBoxColumn5.FieldName = "Nazwa";
            gridViewTextBoxColumn5.HeaderText = "Nazwa";
            gridViewTextBoxColumn5.Name = "Nazwa";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 150;
            gridViewTextBoxColumn6.FieldName = "Nazwa Skrocona";
            gridViewTextBoxColumn6.HeaderText = "Nazwa Skrocona";
            gridViewTextBoxColumn6.Name = "Nazwa Skrocona";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 150;
            gridViewDecimalColumn1.FieldName = "Ilość Tmp";
            gridViewDecimalColumn1.HeaderText = "Ilość Tmp";
            gridViewDecimalColumn1.Name = "Ilość Tmp";
            gridViewDecimalColumn1.ReadOnly = true;
            gridViewDecimalColumn1.Width = 150;
            gridViewDecimalColumn2.FieldName = "Stan";
            gridViewDecimalColumn2.HeaderText = "Stan";
            gridViewDecimalColumn2.Name = "Stan";
            gridViewDecimalColumn2.ReadOnly = true;
            gridViewDecimalColumn2.Width = 150;
            gridViewDecimalColumn3.FieldName = "Cena detal brutto";
            gridViewDecimalColumn3.HeaderText = "Cena detal brutto";
            gridViewDecimalColumn3.Name = "Cena detal brutto";
            gridViewDecimalColumn3.ReadOnly = true;
            gridViewDecimalColumn3.Width = 150;
            gridViewDecimalColumn4.FieldName = "Cena detal netto";
            gridViewDecimalColumn4.HeaderText = "Cena detal netto";
            gridViewDecimalColumn4.Name = "Cena detal netto";
            gridViewDecimalColumn4.ReadOnly = true;
            gridViewDecimalColumn4.Width = 150;
            gridViewDecimalColumn5.FieldName = "Cena specjalna brutto";
            gridViewDecimalColumn5.HeaderText = "Cena specjalna brutto";
            gridViewDecimalColumn5.Name = "Cena specjalna brutto";
            gridViewDecimalColumn5.ReadOnly = true;
            gridViewDecimalColumn5.Width = 100;
            gridViewDecimalColumn6.FieldName = "Cena specjalna netto";
            gridViewDecimalColumn6.HeaderText = "Cena specjalna netto";
            gridViewDecimalColumn6.Name = "Cena specjalna netto";
            gridViewDecimalColumn6.ReadOnly = true;
            gridViewDecimalColumn6.Width = 100;
            gridViewTextBoxColumn7.FieldName = "Stawka VAT";
            gridViewTextBoxColumn7.HeaderText = "Stawka VAT";
            gridViewTextBoxColumn7.Name = "Stawka VAT";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.Width = 100;
            gridViewTextBoxColumn8.FieldName = "Ilość w opakowaniu";
            gridViewTextBoxColumn8.HeaderText = "Ilość w opakowaniu";
            gridViewTextBoxColumn8.Name = "Ilość w opakowaniu";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn9.FieldName = "Rodzaj opakowania";
            gridViewTextBoxColumn9.HeaderText = "Rodzaj opakowania";
            gridViewTextBoxColumn9.Name = "Rodzaj opakowania";
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn9.Width = 150;
            gridViewTextBoxColumn10.FieldName = "Symbol klasyfikacji";
            gridViewTextBoxColumn10.HeaderText = "Symbol klasyfikacji";
            gridViewTextBoxColumn10.Name = "Symbol klasyfikacji";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.Width = 80;
            gridViewTextBoxColumn11.FieldName = "Own id";
            gridViewTextBoxColumn11.HeaderText = "Własny Id";
            gridViewTextBoxColumn11.Name = "Own id";
            gridViewTextBoxColumn11.ReadOnly = true;
            gridViewTextBoxColumn11.Width = 150;
            this.dgProdukty.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewDecimalColumn1,
            gridViewDecimalColumn2,
            gridViewDecimalColumn3,
            gridViewDecimalColumn4,
            gridViewDecimalColumn5,
            gridViewDecimalColumn6,
            gridViewTextBoxColumn7,
            gridViewTextBoxColumn8,
            gridViewTextBoxColumn9,
            gridViewTextBoxColumn10,
            gridViewTextBoxColumn11});
            this.dgProdukty.MasterTemplate.EnableFiltering = true;
            this.dgProdukty.MasterTemplate.EnableGrouping = false;
            this.dgProdukty.MasterTemplate.MultiSelect = true;
            this.dgProdukty.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dgProdukty.Name = "dgProdukty";
            this.dgProdukty.ShowGroupPanel = false;
            this.dgProdukty.ShowGroupPanelScrollbars = false;
            this.dgProdukty.ShowNoDataText = false;
            this.dgProdukty.Size = new System.Drawing.Size(1160, 628);
            this.dgProdukty.TabIndex = 5;
            this.dgProdukty.ThemeName = "VisualStudio2012Light";
            this.dgProdukty.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dgProdukty_CellDoubleClick);
            this.dgProdukty.Copying += new Telerik.WinControls.UI.GridViewClipboardEventHandler(this.dgProdukty_Copying);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(450, 255);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new System.Drawing.Size(248, 175);
            this.radWaitingBar1.TabIndex = 6;
            this.radWaitingBar1.ThemeName = "VisualStudio2012Light";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 100;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            this.dotsSpinnerWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            this.dotsSpinnerWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsSpinnerWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // UruchomHTMLEditorMenuItem
            // 
            this.UruchomHTMLEditorMenuItem.Name = "UruchomHTMLEditorMenuItem";
            this.UruchomHTMLEditorMenuItem.Size = new System.Drawing.Size(186, 26);
            this.UruchomHTMLEditorMenuItem.Text = "HTML Editor";
            this.UruchomHTMLEditorMenuItem.Click += new System.EventHandler(this.UruchomHTMLEditorMenuItem_Click);
            // 
            // s_produkty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1168, 693);
            this.Controls.Add(this.panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "s_produkty";
            this.Text = "Produkty";
            this.ThemeName = "VisualStudio2012Light";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.s_produkty_FormClosing);
            this.Load += new System.EventHandler(this.s_produkty_Load);
            this.cMS.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.tLPkategoria.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgProdukty.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgProdukty)).EndInit();
            this.dgProdukty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
