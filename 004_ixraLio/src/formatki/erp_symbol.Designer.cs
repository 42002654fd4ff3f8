using System;
using System.Drawing;
using System.Windows.Forms;

namespace ixraLio.formatki
{
    partial class erp_symbol
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private StatusStrip ssStatus;
        private ToolStripProgressBar tspbProgress;
        private ToolStripStatusLabel tslbStatus;
        private TableLayoutPanel tableLayoutPanel1;
        private System.ComponentModel.BackgroundWorker bwLoad;
        private System.ComponentModel.BackgroundWorker bWclose;
        public Button butExport;

        private Telerik.WinControls.UI.RadGridView rGVSymbol;

        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(erp_symbol));
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn3 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.ssStatus = new System.Windows.Forms.StatusStrip();
            this.tspbProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.tslbStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.bwLoad = new System.ComponentModel.BackgroundWorker();
            this.bWclose = new System.ComponentModel.BackgroundWorker();
            this.butExport = new System.Windows.Forms.Button();
            this.rGVSymbol = new Telerik.WinControls.UI.RadGridView();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.ssStatus.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rGVSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rGVSymbol.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // ssStatus
            // 
            this.ssStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspbProgress,
            this.tslbStatus});
            this.ssStatus.Location = new System.Drawing.Point(0, 464);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.Size = new System.Drawing.Size(1005, 22);
            this.ssStatus.TabIndex = 3;
            this.ssStatus.Text = "statusStrip1";
            // 
            // tspbProgress
            // 
            this.tspbProgress.Name = "tspbProgress";
            this.tspbProgress.Size = new System.Drawing.Size(100, 16);
            // 
            // tslbStatus
            // 
            this.tslbStatus.Name = "tslbStatus";
            this.tslbStatus.Size = new System.Drawing.Size(23, 17);
            this.tslbStatus.Text = "OK";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.butExport, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.rGVSymbol, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1005, 486);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // bwLoad
            // 
            this.bwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoad_DoWork);
            this.bwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoad_RunWorkerCompleted);
            // 
            // bWclose
            // 
            this.bWclose.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWclose_DoWork);
            this.bWclose.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWclose_RunWorkerCompleted);
            // 
            // butExport
            // 
            this.butExport.Image = ((System.Drawing.Image)(resources.GetObject("butExport.Image")));
            this.butExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butExport.Location = new System.Drawing.Point(3, 425);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(135, 35);
            this.butExport.TabIndex = 11;
            this.butExport.Text = "Dodaj";
            this.butExport.UseVisualStyleBackColor = true;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // rGVSymbol
            // 
            this.rGVSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rGVSymbol.Location = new System.Drawing.Point(3, 3);
            // 
            // rGVSymbol
            // 
            this.rGVSymbol.MasterTemplate.AllowAddNewRow = false;
            this.rGVSymbol.MasterTemplate.AllowCellContextMenu = false;
            this.rGVSymbol.MasterTemplate.AllowColumnChooser = false;
            this.rGVSymbol.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.rGVSymbol.MasterTemplate.AllowDeleteRow = false;
            this.rGVSymbol.MasterTemplate.AllowDragToGroup = false;
            this.rGVSymbol.MasterTemplate.AutoGenerateColumns = false;
            gridViewTextBoxColumn1.FieldName = "Id";
            gridViewTextBoxColumn1.HeaderText = "Id";
            gridViewTextBoxColumn1.IsVisible = false;
            gridViewTextBoxColumn1.Name = "Id";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewCheckBoxColumn1.FieldName = "Dodaj";
            gridViewCheckBoxColumn1.HeaderText = "Dodaj";
            gridViewCheckBoxColumn1.Name = "Dodaj";
            gridViewCheckBoxColumn2.FieldName = "Eksport";
            gridViewCheckBoxColumn2.HeaderText = "Eksport";
            gridViewCheckBoxColumn2.IsVisible = false;
            gridViewCheckBoxColumn2.Name = "Eksport";
            gridViewCheckBoxColumn2.ReadOnly = true;
            gridViewCheckBoxColumn3.FieldName = "Wirtualny";
            gridViewCheckBoxColumn3.HeaderText = "Wirtualny";
            gridViewCheckBoxColumn3.Name = "Wirtualny";
            gridViewCheckBoxColumn3.ReadOnly = true;
            gridViewCheckBoxColumn3.Width = 75;
            gridViewTextBoxColumn2.FieldName = "Symbol";
            gridViewTextBoxColumn2.HeaderText = "Symbol";
            gridViewTextBoxColumn2.Name = "Symbol";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 175;
            gridViewTextBoxColumn3.FieldName = "Nazwa";
            gridViewTextBoxColumn3.HeaderText = "Nazwa";
            gridViewTextBoxColumn3.Name = "Nazwa";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.StretchVertically = false;
            gridViewTextBoxColumn3.Width = 250;
            gridViewTextBoxColumn4.FieldName = "Opis";
            gridViewTextBoxColumn4.HeaderText = "Opis";
            gridViewTextBoxColumn4.Name = "Opis";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 250;
            this.rGVSymbol.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.rGVSymbol.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.rGVSymbol.MasterTemplate.Columns.Add(gridViewCheckBoxColumn2);
            this.rGVSymbol.MasterTemplate.Columns.Add(gridViewCheckBoxColumn3);
            this.rGVSymbol.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.rGVSymbol.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.rGVSymbol.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.rGVSymbol.MasterTemplate.EnableFiltering = true;
            this.rGVSymbol.MasterTemplate.EnableGrouping = false;
            this.rGVSymbol.MasterTemplate.MultiSelect = true;
            this.rGVSymbol.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.rGVSymbol.Name = "rGVSymbol";
            this.rGVSymbol.Size = new System.Drawing.Size(999, 416);
            this.rGVSymbol.TabIndex = 12;
            this.rGVSymbol.ThemeName = "Windows8";
            // 
            // erp_symbol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1005, 486);
            this.Controls.Add(this.ssStatus);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "erp_symbol";
            this.Text = "Znajdź produkt";
            this.Load += new System.EventHandler(this.erp_symbol_Load);
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rGVSymbol.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rGVSymbol)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
