namespace wapro2sklep.Formatki.Sklep
{
    partial class s_zam
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(s_zam));
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn3 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn4 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn2 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn5 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn6 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn7 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn2 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            bWload = new System.ComponentModel.BackgroundWorker();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            tsmiSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            tmsiUnSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            tSMIRemoveProcessing = new System.Windows.Forms.ToolStripMenuItem();
            tsmiShowLines = new System.Windows.Forms.ToolStripMenuItem();
            tmsiShowAddresses = new System.Windows.Forms.ToolStripMenuItem();
            tsmiOrderContent = new System.Windows.Forms.ToolStripMenuItem();
            bWexport = new System.ComponentModel.BackgroundWorker();
            panel = new System.Windows.Forms.Panel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            butPrzerwa = new System.Windows.Forms.Button();
            dGVzam = new Telerik.WinControls.UI.RadGridView();
            radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            dotsSpinnerWaitingBarIndicatorElement2 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            butExport = new System.Windows.Forms.Button();
            dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            contextMenuStrip1.SuspendLayout();
            panel.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dGVzam).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dGVzam.MasterTemplate).BeginInit();
            dGVzam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)radWaitingBar1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // bWload
            // 
            bWload.DoWork += bWload_DoWork;
            bWload.RunWorkerCompleted += bWload_RunWorkerCompleted;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsmiSelectAll, tmsiUnSelectAll, tSMIRemoveProcessing, tsmiShowLines, tmsiShowAddresses, tsmiOrderContent });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(221, 160);
            // 
            // tsmiSelectAll
            // 
            tsmiSelectAll.Image = (System.Drawing.Image)resources.GetObject("tsmiSelectAll.Image");
            tsmiSelectAll.Name = "tsmiSelectAll";
            tsmiSelectAll.Size = new System.Drawing.Size(220, 26);
            tsmiSelectAll.Text = "Zaznacz wszystkie";
            tsmiSelectAll.Click += tsmiSelectAll_Click;
            // 
            // tmsiUnSelectAll
            // 
            tmsiUnSelectAll.Image = (System.Drawing.Image)resources.GetObject("tmsiUnSelectAll.Image");
            tmsiUnSelectAll.Name = "tmsiUnSelectAll";
            tmsiUnSelectAll.Size = new System.Drawing.Size(220, 26);
            tmsiUnSelectAll.Text = "Odznacz wszystkie";
            tmsiUnSelectAll.Click += tmsiUnSelectAll_Click;
            // 
            // tSMIRemoveProcessing
            // 
            tSMIRemoveProcessing.Image = (System.Drawing.Image)resources.GetObject("tSMIRemoveProcessing.Image");
            tSMIRemoveProcessing.Name = "tSMIRemoveProcessing";
            tSMIRemoveProcessing.Size = new System.Drawing.Size(220, 26);
            tSMIRemoveProcessing.Text = "Usuń 'invoice pending'";
            tSMIRemoveProcessing.Click += tSMIRemoveProcessing_Click;
            // 
            // tsmiShowLines
            // 
            tsmiShowLines.Image = (System.Drawing.Image)resources.GetObject("tsmiShowLines.Image");
            tsmiShowLines.Name = "tsmiShowLines";
            tsmiShowLines.Size = new System.Drawing.Size(220, 26);
            tsmiShowLines.Text = "Pokaż linie zamówienia";
            tsmiShowLines.Click += pokażLinieZamówieniaToolStripMenuItem_Click_1;
            // 
            // tmsiShowAddresses
            // 
            tmsiShowAddresses.Image = (System.Drawing.Image)resources.GetObject("tmsiShowAddresses.Image");
            tmsiShowAddresses.Name = "tmsiShowAddresses";
            tmsiShowAddresses.Size = new System.Drawing.Size(220, 26);
            tmsiShowAddresses.Text = "Pokaż adresy dostawy";
            tmsiShowAddresses.Click += tmsiShowAddresses_Click;
            // 
            // tsmiOrderContent
            // 
            tsmiOrderContent.Image = (System.Drawing.Image)resources.GetObject("tsmiOrderContent.Image");
            tsmiOrderContent.Name = "tsmiOrderContent";
            tsmiOrderContent.Size = new System.Drawing.Size(220, 26);
            tsmiOrderContent.Text = "Pokaż zawartość zamówienia";
            tsmiOrderContent.Click += tsmiOrderContent_Click;
            // 
            // bWexport
            // 
            bWexport.WorkerReportsProgress = true;
            bWexport.WorkerSupportsCancellation = true;
            bWexport.DoWork += bWexport_DoWork;
            bWexport.ProgressChanged += bWexport_ProgressChanged;
            bWexport.RunWorkerCompleted += bWexport_RunWorkerCompleted;
            // 
            // panel
            // 
            panel.Controls.Add(tableLayoutPanel1);
            panel.Dock = System.Windows.Forms.DockStyle.Fill;
            panel.Location = new System.Drawing.Point(0, 0);
            panel.Margin = new System.Windows.Forms.Padding(4);
            panel.Name = "panel";
            panel.Size = new System.Drawing.Size(1164, 577);
            panel.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(butPrzerwa, 1, 1);
            tableLayoutPanel1.Controls.Add(dGVzam, 0, 0);
            tableLayoutPanel1.Controls.Add(butExport, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1164, 577);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // butPrzerwa
            // 
            butPrzerwa.Enabled = false;
            butPrzerwa.Image = (System.Drawing.Image)resources.GetObject("butPrzerwa.Image");
            butPrzerwa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            butPrzerwa.Location = new System.Drawing.Point(586, 522);
            butPrzerwa.Margin = new System.Windows.Forms.Padding(4);
            butPrzerwa.Name = "butPrzerwa";
            butPrzerwa.Size = new System.Drawing.Size(180, 48);
            butPrzerwa.TabIndex = 0;
            butPrzerwa.Text = "Przerwij";
            butPrzerwa.UseVisualStyleBackColor = true;
            butPrzerwa.Click += butPrzerwa_Click;
            // 
            // dGVzam
            // 
            dGVzam.AutoScroll = true;
            tableLayoutPanel1.SetColumnSpan(dGVzam, 2);
            dGVzam.ContextMenuStrip = contextMenuStrip1;
            dGVzam.Controls.Add(radWaitingBar1);
            dGVzam.Dock = System.Windows.Forms.DockStyle.Fill;
            dGVzam.EnableGestures = false;
            dGVzam.Location = new System.Drawing.Point(4, 4);
            dGVzam.Margin = new System.Windows.Forms.Padding(4);
            // 
            // dGVzam.MasterTemplate
            // 
            dGVzam.MasterTemplate.AllowAddNewRow = false;
            dGVzam.MasterTemplate.AllowCellContextMenu = false;
            dGVzam.MasterTemplate.AllowColumnHeaderContextMenu = false;
            dGVzam.MasterTemplate.AllowDeleteRow = false;
            dGVzam.MasterTemplate.AllowDragToGroup = false;
            dGVzam.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewCheckBoxColumn2.CheckFilteredRows = false;
            gridViewCheckBoxColumn2.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn2.FieldName = "wybrane";
            gridViewCheckBoxColumn2.HeaderText = "Wybrane";
            gridViewCheckBoxColumn2.Name = "clmn_choosen";
            gridViewCheckBoxColumn2.Width = 100;
            gridViewTextBoxColumn2.DataType = typeof(long);
            gridViewTextBoxColumn2.FieldName = "IdZam";
            gridViewTextBoxColumn2.HeaderText = "ID zam";
            gridViewTextBoxColumn2.Name = "clmn_id";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 100;
            gridViewTextBoxColumn4.FieldName = "SourceOrderId";
            gridViewTextBoxColumn4.HeaderText = "Nr zamówienia źródłowego";
            gridViewTextBoxColumn4.Name = "clmn_sourceOrderId";
            gridViewTextBoxColumn4.Width = 150;
            gridViewTextBoxColumn3.FieldName = "Id_Sklepu";
            gridViewTextBoxColumn3.HeaderText = "Sklep";
            gridViewTextBoxColumn3.Name = "clmn_shop";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 125;
            gridViewDecimalColumn1.FieldName = "W_ERP_Numer";
            gridViewDecimalColumn1.HeaderText = "Numer ERP";
            gridViewDecimalColumn1.Name = "clmn_erp";
            gridViewDecimalColumn1.ReadOnly = true;
            gridViewDecimalColumn1.Width = 125;
            gridViewTextBoxColumn5.FieldName = "Status";
            gridViewTextBoxColumn5.HeaderText = "Status";
            gridViewTextBoxColumn5.Name = "clmn_status";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 125;
            gridViewTextBoxColumn6.FieldName = "ExternalStatus";
            gridViewTextBoxColumn6.HeaderText = "Status zewnętrzny";
            gridViewTextBoxColumn6.Name = "clmn_wapro_status";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 125;
            gridViewTextBoxColumn7.FieldName = "Cus_Email";
            gridViewTextBoxColumn7.HeaderText = "E-mail";
            gridViewTextBoxColumn7.Name = "clmn_email";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.Width = 150;
            gridViewDateTimeColumn1.FieldName = "Date_Add";
            gridViewDateTimeColumn1.HeaderText = "Data utworzenia";
            gridViewDateTimeColumn1.Name = "clmn_date_add";
            gridViewDateTimeColumn1.ReadOnly = true;
            gridViewDateTimeColumn1.Width = 150;
            gridViewTextBoxColumn13.FieldName = "W_FAKT_NUMER";
            gridViewTextBoxColumn13.HeaderText = "Faktura VAT";
            gridViewTextBoxColumn13.Name = "clmn_invoice";
            gridViewTextBoxColumn13.ReadOnly = true;
            gridViewTextBoxColumn13.Width = 150;
            gridViewTextBoxColumn10.FieldName = "W_FAKT_NUMER_KFAKT";
            gridViewTextBoxColumn10.HeaderText = "Faktura VAT ze źródłowego";
            gridViewTextBoxColumn10.Name = "clmn_invoice_from_source";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.Width = 100;
            gridViewTextBoxColumn8.FieldName = "ExternalOrderId";
            gridViewTextBoxColumn8.HeaderText = "Id ext";
            gridViewTextBoxColumn8.Name = "clmn_externalOrderId";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.Width = 125;
            gridViewTextBoxColumn11.FieldName = "Buy_Login";
            gridViewTextBoxColumn11.HeaderText = "Login klienta";
            gridViewTextBoxColumn11.Name = "clmn_customerLogin";
            gridViewTextBoxColumn11.Width = 125;
            gridViewCheckBoxColumn3.FieldName = "W_ERP_Import";
            gridViewCheckBoxColumn3.HeaderText = "Zaimp.";
            gridViewCheckBoxColumn3.Name = "clmn_imported";
            gridViewCheckBoxColumn3.Width = 100;
            gridViewCheckBoxColumn4.FieldName = "Faktura";
            gridViewCheckBoxColumn4.HeaderText = "VAT";
            gridViewCheckBoxColumn4.Name = "clmn_vat";
            gridViewCheckBoxColumn4.ReadOnly = true;
            gridViewCheckBoxColumn4.Width = 100;
            gridViewDateTimeColumn2.FieldName = "DateUpdate";
            gridViewDateTimeColumn2.HeaderText = "Data modyfikacji";
            gridViewDateTimeColumn2.Name = "clnm_dateModifieOrder";
            gridViewDateTimeColumn2.ReadOnly = true;
            gridViewDateTimeColumn2.Width = 150;
            gridViewCheckBoxColumn5.FieldName = "zapłacony";
            gridViewCheckBoxColumn5.HeaderText = "Zapłacony";
            gridViewCheckBoxColumn5.Name = "clmn_paid";
            gridViewCheckBoxColumn5.ReadOnly = true;
            gridViewCheckBoxColumn5.Width = 100;
            gridViewCheckBoxColumn6.FieldName = "confirmed";
            gridViewCheckBoxColumn6.HeaderText = "Potwierdzony";
            gridViewCheckBoxColumn6.Name = "clmn_confirmed";
            gridViewCheckBoxColumn6.ReadOnly = true;
            gridViewCheckBoxColumn6.Width = 100;
            gridViewCheckBoxColumn7.FieldName = "canceled";
            gridViewCheckBoxColumn7.HeaderText = "Anulowany";
            gridViewCheckBoxColumn7.Name = "clmn_cancel";
            gridViewCheckBoxColumn7.ReadOnly = true;
            gridViewCheckBoxColumn7.Width = 100;
            gridViewTextBoxColumn14.FieldName = "Buy_Name";
            gridViewTextBoxColumn14.HeaderText = "Imię i nazwisko";
            gridViewTextBoxColumn14.Name = "clmn_name";
            gridViewTextBoxColumn14.ReadOnly = true;
            gridViewTextBoxColumn14.Width = 250;
            gridViewComboBoxColumn1.FieldName = "platnosc_pobranie";
            gridViewComboBoxColumn1.HeaderText = "Płatność za pobraniem";
            gridViewComboBoxColumn1.Name = "clmn_isPaymentCOD";
            gridViewComboBoxColumn1.ReadOnly = true;
            gridViewComboBoxColumn1.Width = 150;
            gridViewTextBoxColumn15.FieldName = "OperatorErpOpis";
            gridViewTextBoxColumn15.HeaderText = "Operator";
            gridViewTextBoxColumn15.Name = "clmn_operator";
            gridViewTextBoxColumn15.ReadOnly = true;
            gridViewTextBoxColumn15.Width = 110;
            gridViewTextBoxColumn16.FieldName = "Customer";
            gridViewTextBoxColumn16.HeaderText = "Nabywca";
            gridViewTextBoxColumn16.Name = "Billing_Firstname";
            gridViewTextBoxColumn16.ReadOnly = true;
            gridViewTextBoxColumn16.Width = 150;
            gridViewComboBoxColumn2.FieldName = "MarketPlace";
            gridViewComboBoxColumn2.HeaderText = "Marketplace";
            gridViewComboBoxColumn2.Name = "Marketplace";
            gridViewComboBoxColumn2.ReadOnly = true;
            gridViewComboBoxColumn2.Width = 125;
            dGVzam.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] { gridViewCheckBoxColumn2, gridViewTextBoxColumn2, gridViewTextBoxColumn4, gridViewTextBoxColumn3, gridViewDecimalColumn1, gridViewTextBoxColumn5, gridViewTextBoxColumn6, gridViewTextBoxColumn7, gridViewDateTimeColumn1, gridViewTextBoxColumn13, gridViewTextBoxColumn10, gridViewTextBoxColumn8, gridViewTextBoxColumn11, gridViewCheckBoxColumn3, gridViewCheckBoxColumn4, gridViewDateTimeColumn2, gridViewCheckBoxColumn5, gridViewCheckBoxColumn6, gridViewCheckBoxColumn7, gridViewTextBoxColumn14, gridViewComboBoxColumn1, gridViewTextBoxColumn15, gridViewTextBoxColumn16, gridViewComboBoxColumn2 });
            dGVzam.MasterTemplate.EnableFiltering = true;
            dGVzam.MasterTemplate.EnableGrouping = false;
            dGVzam.MasterTemplate.ViewDefinition = tableViewDefinition1;
            dGVzam.Name = "dGVzam";
            dGVzam.Size = new System.Drawing.Size(1156, 510);
            dGVzam.TabIndex = 2;
            dGVzam.ThemeName = "Windows8";
            dGVzam.RowsChanged += dGVzam_RowsChanged;
            dGVzam.CellDoubleClick += dGVzam_CellDoubleClick;
            dGVzam.FilterChanged += dGVzam_FilterChanged;
            dGVzam.Copying += dGVzam_Copying;
            // 
            // radWaitingBar1
            // 
            radWaitingBar1.Location = new System.Drawing.Point(534, 211);
            radWaitingBar1.Name = "radWaitingBar1";
            radWaitingBar1.ShowText = true;
            radWaitingBar1.Size = new System.Drawing.Size(88, 88);
            radWaitingBar1.TabIndex = 2;
            radWaitingBar1.WaitingIndicators.Add(dotsSpinnerWaitingBarIndicatorElement2);
            radWaitingBar1.WaitingSpeed = 100;
            radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.Dots;
            // 
            // dotsSpinnerWaitingBarIndicatorElement2
            // 
            dotsSpinnerWaitingBarIndicatorElement2.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            dotsSpinnerWaitingBarIndicatorElement2.Name = "dotsSpinnerWaitingBarIndicatorElement2";
            dotsSpinnerWaitingBarIndicatorElement2.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            dotsSpinnerWaitingBarIndicatorElement2.UseCompatibleTextRendering = false;
            // 
            // butExport
            // 
            butExport.Image = (System.Drawing.Image)resources.GetObject("butExport.Image");
            butExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            butExport.Location = new System.Drawing.Point(4, 522);
            butExport.Margin = new System.Windows.Forms.Padding(4);
            butExport.Name = "butExport";
            butExport.Size = new System.Drawing.Size(180, 48);
            butExport.TabIndex = 1;
            butExport.Text = "Eksportuj zamówienia";
            butExport.UseVisualStyleBackColor = true;
            butExport.Click += butExport_Click;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            dotsSpinnerWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            dotsSpinnerWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            dotsSpinnerWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // s_zam
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1164, 577);
            Controls.Add(panel);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(4);
            Name = "s_zam";
            Text = "Podgląd zamówień";
            ThemeName = "Windows8";
            FormClosing += sklep_zam_FormClosing;
            Load += s_zam_Load;
            contextMenuStrip1.ResumeLayout(false);
            panel.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dGVzam.MasterTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)dGVzam).EndInit();
            dGVzam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)radWaitingBar1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
