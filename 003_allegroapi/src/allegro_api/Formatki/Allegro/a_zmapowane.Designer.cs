namespace allegro_api.Formatki.Allegro
{
    partial class a_zmapowane
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(a_zmapowane));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dGVAukcje = new Telerik.WinControls.UI.RadGridView();
            this.bWLoad = new System.ComponentModel.BackgroundWorker();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVAukcje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVAukcje.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1459, 548);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dGVAukcje, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 551F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1459, 548);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // dGVAukcje
            // 
            this.dGVAukcje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVAukcje.Location = new System.Drawing.Point(4, 4);
            this.dGVAukcje.Margin = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.dGVAukcje.MasterTemplate.AllowAddNewRow = false;
            this.dGVAukcje.MasterTemplate.AllowCellContextMenu = false;
            this.dGVAukcje.MasterTemplate.AllowColumnChooser = false;
            this.dGVAukcje.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dGVAukcje.MasterTemplate.AllowColumnReorder = false;
            this.dGVAukcje.MasterTemplate.AllowDragToGroup = false;
            this.dGVAukcje.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewTextBoxColumn1.DataType = typeof(long);
            gridViewTextBoxColumn1.FieldName = "au_Id";
            gridViewTextBoxColumn1.HeaderText = "Id";
            gridViewTextBoxColumn1.Name = "au_Id";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 100;
            gridViewTextBoxColumn2.DataType = typeof(int);
            gridViewTextBoxColumn2.FieldName = "au_Subiekt";
            gridViewTextBoxColumn2.HeaderText = "Produkt";
            gridViewTextBoxColumn2.Name = "au_Subiekt";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 120;
            gridViewTextBoxColumn3.DataType = typeof(int);
            gridViewTextBoxColumn3.Expression = "";
            gridViewTextBoxColumn3.FieldName = "au_Wirtualny";
            gridViewTextBoxColumn3.HeaderText = "Wirtualne";
            gridViewTextBoxColumn3.Name = "au_Wirtualny";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 100;
            gridViewTextBoxColumn4.DataType = typeof(long);
            gridViewTextBoxColumn4.FieldName = "au_Aukcja";
            gridViewTextBoxColumn4.HeaderText = "Aukcja";
            gridViewTextBoxColumn4.Name = "au_Aukcja";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 100;
            gridViewTextBoxColumn5.FieldName = "au_Symbol";
            gridViewTextBoxColumn5.HeaderText = "Symbol";
            gridViewTextBoxColumn5.Name = "au_Symbol";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 175;
            gridViewTextBoxColumn6.FieldName = "au_Nazwa";
            gridViewTextBoxColumn6.HeaderText = "Nazwa aukcji";
            gridViewTextBoxColumn6.Name = "au_Nazwa";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 350;
            gridViewTextBoxColumn7.FieldName = "au_VAT";
            gridViewTextBoxColumn7.HeaderText = "VAT [%]";
            gridViewTextBoxColumn7.Name = "au_VAT";
            gridViewTextBoxColumn7.Width = 90;
            gridViewTextBoxColumn8.FieldName = "au_JMs";
            gridViewTextBoxColumn8.HeaderText = "j.m";
            gridViewTextBoxColumn8.Name = "au_JMs";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.Width = 90;
            gridViewTextBoxColumn9.DataType = typeof(System.DateTime);
            gridViewTextBoxColumn9.FieldName = "au_DataKoniec";
            gridViewTextBoxColumn9.HeaderText = "Data zakończenia";
            gridViewTextBoxColumn9.Name = "au_DataKoniec";
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn9.Width = 150;
            gridViewCheckBoxColumn1.FieldName = "au_Zakonczona";
            gridViewCheckBoxColumn1.HeaderText = "Zakończona ";
            gridViewCheckBoxColumn1.MinWidth = 50;
            gridViewCheckBoxColumn1.Name = "au_Zakonczona";
            gridViewCheckBoxColumn1.Width = 140;
            this.dGVAukcje.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn7,
            gridViewTextBoxColumn8,
            gridViewTextBoxColumn9,
            gridViewCheckBoxColumn1});
            this.dGVAukcje.MasterTemplate.EnableFiltering = true;
            this.dGVAukcje.MasterTemplate.EnableGrouping = false;
            this.dGVAukcje.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVAukcje.Name = "dGVAukcje";
            this.dGVAukcje.ShowGroupPanel = false;
            this.dGVAukcje.Size = new System.Drawing.Size(1451, 540);
            this.dGVAukcje.TabIndex = 5;
            this.dGVAukcje.ThemeName = "Windows11";
            this.dGVAukcje.RowsChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.dGVAukcje_RowsChanged);
            this.dGVAukcje.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGVAukcje_KeyDown);
            // 
            // bWLoad
            // 
            this.bWLoad.WorkerReportsProgress = true;
            this.bWLoad.WorkerSupportsCancellation = true;
            this.bWLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWLoad_DoWork);
            this.bWLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWLoad_RunWorkerCompleted);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(312, 102);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new System.Drawing.Size(148, 146);
            this.radWaitingBar1.TabIndex = 5;
            this.radWaitingBar1.ThemeName = "Windows11";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingIndicatorSize = new System.Drawing.Size(100, 14);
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
            // a_zmapowane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1459, 548);
            this.Controls.Add(this.radWaitingBar1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "a_zmapowane";
            this.Text = "Aukcje sparowane";
            this.ThemeName = "Windows8";
            this.Load += new System.EventHandler(this.a_zmapowane_Load);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVAukcje.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVAukcje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.BackgroundWorker bWLoad;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadGridView dGVAukcje;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
    }
}
