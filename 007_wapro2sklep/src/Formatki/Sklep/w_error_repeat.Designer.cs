namespace wapro2sklep.Formatki.Sklep
{
    partial class w_error_repeat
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
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_error_repeat));
            this.bWLoad = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgvEV = new Telerik.WinControls.UI.RadGridView();
            this.bWdel = new System.ComponentModel.BackgroundWorker();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEV.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // bWLoad
            // 
            this.bWLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWLoad_DoWork);
            this.bWLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWLoad_RunWorkerCompleted);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvEV);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(971, 561);
            this.panel1.TabIndex = 5;
            // 
            // dgvEV
            // 
            this.dgvEV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEV.Location = new System.Drawing.Point(0, 0);
            this.dgvEV.Margin = new System.Windows.Forms.Padding(4);
            // 
            // dgvEV
            // 
            this.dgvEV.MasterTemplate.AllowAddNewRow = false;
            this.dgvEV.MasterTemplate.AllowCellContextMenu = false;
            this.dgvEV.MasterTemplate.AllowColumnChooser = false;
            this.dgvEV.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dgvEV.MasterTemplate.AllowColumnReorder = false;
            this.dgvEV.MasterTemplate.AllowColumnResize = false;
            this.dgvEV.MasterTemplate.AllowDeleteRow = false;
            this.dgvEV.MasterTemplate.AllowDragToGroup = false;
            this.dgvEV.MasterTemplate.AllowEditRow = false;
            this.dgvEV.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.dgvEV.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.AllowResize = false;
            gridViewTextBoxColumn1.FieldName = "pe_Tabela";
            gridViewTextBoxColumn1.HeaderText = "Tabela";
            gridViewTextBoxColumn1.Name = "Tabela";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 80;
            gridViewTextBoxColumn2.AllowResize = false;
            gridViewTextBoxColumn2.FieldName = "pe_Symbol";
            gridViewTextBoxColumn2.HeaderText = "Symbol w Wapro";
            gridViewTextBoxColumn2.Name = "Symbol";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 100;
            gridViewTextBoxColumn3.AllowResize = false;
            gridViewTextBoxColumn3.DataType = typeof(System.DateTime);
            gridViewTextBoxColumn3.FieldName = "pe_Data";
            gridViewTextBoxColumn3.HeaderText = "Data dodania";
            gridViewTextBoxColumn3.Name = "DataDodania";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 150;
            gridViewComboBoxColumn1.FieldName = "pe_UstID";
            gridViewComboBoxColumn1.HeaderText = "Ustawienia";
            gridViewComboBoxColumn1.Name = "Ustawienia";
            gridViewComboBoxColumn1.ReadOnly = true;
            gridViewComboBoxColumn1.Width = 150;
            gridViewTextBoxColumn4.FieldName = "lastedit";
            gridViewTextBoxColumn4.HeaderText = "Edycja";
            gridViewTextBoxColumn4.Name = "Edycja";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 125;
            gridViewTextBoxColumn5.FieldName = "pe_Desc";
            gridViewTextBoxColumn5.HeaderText = "Komunikat";
            gridViewTextBoxColumn5.Name = "Komunikat";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 350;
            this.dgvEV.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.dgvEV.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.dgvEV.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.dgvEV.MasterTemplate.Columns.Add(gridViewComboBoxColumn1);
            this.dgvEV.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.dgvEV.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.dgvEV.MasterTemplate.EnableFiltering = true;
            this.dgvEV.MasterTemplate.EnableGrouping = false;
            this.dgvEV.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dgvEV.Name = "dgvEV";
            this.dgvEV.ReadOnly = true;
            this.dgvEV.Size = new System.Drawing.Size(971, 561);
            this.dgvEV.TabIndex = 0;
            this.dgvEV.ThemeName = "Windows8";
            this.dgvEV.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dgvEV_CellDoubleClick);
            this.dgvEV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvEV_KeyDown);
            // 
            // bWdel
            // 
            this.bWdel.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWdel_DoWork);
            this.bWdel.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWdel_RunWorkerCompleted);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(342, 207);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new System.Drawing.Size(148, 146);
            this.radWaitingBar1.TabIndex = 6;
            this.radWaitingBar1.ThemeName = "Windows8";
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
            // w_error_repeat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(971, 561);
            this.Controls.Add(this.radWaitingBar1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "w_error_repeat";
            this.Text = "Montaż/Błędy eksportu";
            this.ThemeName = "Windows8";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.w_error_FormClosing);
            this.Load += new System.EventHandler(this.w_error_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEV.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.BackgroundWorker bWLoad;
        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.UI.RadGridView dgvEV;
        private System.ComponentModel.BackgroundWorker bWdel;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
    }
}
