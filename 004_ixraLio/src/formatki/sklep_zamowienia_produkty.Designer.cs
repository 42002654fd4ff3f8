using Telerik.WinControls.UI;

namespace ixraLio.formatki
{
    partial class sklep_zamowienia_produkty
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            GridViewDecimalColumn gridViewDecimalColumn1 = new GridViewDecimalColumn();
            GridViewDecimalColumn gridViewDecimalColumn2 = new GridViewDecimalColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn1 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn2 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn3 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn4 = new GridViewTextBoxColumn();
            GridViewDecimalColumn gridViewDecimalColumn3 = new GridViewDecimalColumn();
            GridViewDecimalColumn gridViewDecimalColumn4 = new GridViewDecimalColumn();
            GridViewDecimalColumn gridViewDecimalColumn5 = new GridViewDecimalColumn();
            GridViewDecimalColumn gridViewDecimalColumn6 = new GridViewDecimalColumn();
            GridViewDecimalColumn gridViewDecimalColumn7 = new GridViewDecimalColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn5 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn6 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn7 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn8 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn9 = new GridViewTextBoxColumn();
            GridViewDecimalColumn gridViewDecimalColumn8 = new GridViewDecimalColumn();
            GridViewDecimalColumn gridViewDecimalColumn9 = new GridViewDecimalColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn10 = new GridViewTextBoxColumn();
            GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new GridViewCheckBoxColumn();
            GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new GridViewCheckBoxColumn();
            TableViewDefinition tableViewDefinition1 = new TableViewDefinition();
            GridViewTextBoxColumn gridViewTextBoxColumn11 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn12 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn13 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn14 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn15 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn16 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn17 = new GridViewTextBoxColumn();
            TableViewDefinition tableViewDefinition2 = new TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sklep_zamowienia_produkty));
            dGListaProduktow = new RadGridView();
            this.bWload = new System.ComponentModel.BackgroundWorker();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.tplMain = new System.Windows.Forms.TableLayoutPanel();
            this.dgvCechy = new RadGridView();
            ((System.ComponentModel.ISupportInitialize)(dGListaProduktow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dGListaProduktow.MasterTemplate)).BeginInit();
            this.tplMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCechy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCechy.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // dGListaProduktow
            // 
            dGListaProduktow.AutoScroll = true;
            dGListaProduktow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGListaProduktow.EnableGestures = false;
            dGListaProduktow.EnableHotTracking = false;
            dGListaProduktow.Location = new System.Drawing.Point(5, 5);
            dGListaProduktow.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            // 
            // 
            // 
            dGListaProduktow.MasterTemplate.AllowAddNewRow = false;
            dGListaProduktow.MasterTemplate.AllowCellContextMenu = false;
            dGListaProduktow.MasterTemplate.AllowColumnChooser = false;
            dGListaProduktow.MasterTemplate.AllowColumnHeaderContextMenu = false;
            dGListaProduktow.MasterTemplate.AllowColumnReorder = false;
            dGListaProduktow.MasterTemplate.AllowDeleteRow = false;
            dGListaProduktow.MasterTemplate.AllowDragToGroup = false;
            dGListaProduktow.MasterTemplate.AllowEditRow = false;
            dGListaProduktow.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            gridViewDecimalColumn1.DataType = typeof(long);
            gridViewDecimalColumn1.FieldName = "Origin";
            gridViewDecimalColumn1.HeaderText = "Zamówienie";
            gridViewDecimalColumn1.Name = "Origin";
            gridViewDecimalColumn1.Width = 45;
            gridViewDecimalColumn2.DataType = typeof(long);
            gridViewDecimalColumn2.FieldName = "Id";
            gridViewDecimalColumn2.HeaderText = "Id";
            gridViewDecimalColumn2.Name = "Id";
            gridViewDecimalColumn2.ReadOnly = true;
            gridViewDecimalColumn2.Width = 46;
            gridViewTextBoxColumn1.FieldName = "Symbol";
            gridViewTextBoxColumn1.HeaderText = "Symbol produktu";
            gridViewTextBoxColumn1.Name = "Symbol";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 116;
            gridViewTextBoxColumn2.FieldName = "Nazwa";
            gridViewTextBoxColumn2.HeaderText = "Nazwa produktu";
            gridViewTextBoxColumn2.Name = "Nazwa";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 126;
            gridViewTextBoxColumn3.FieldName = "Opis";
            gridViewTextBoxColumn3.HeaderText = "Opis pozycji";
            gridViewTextBoxColumn3.ImageLayout = System.Windows.Forms.ImageLayout.Tile;
            gridViewTextBoxColumn3.Name = "Opis";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 175;
            gridViewTextBoxColumn4.FieldName = "EAN";
            gridViewTextBoxColumn4.HeaderText = "EAN";
            gridViewTextBoxColumn4.Name = "EAN";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 69;
            gridViewDecimalColumn3.FieldName = "Ilosc";
            gridViewDecimalColumn3.HeaderText = "Ilość";
            gridViewDecimalColumn3.Name = "Ilosc";
            gridViewDecimalColumn3.ReadOnly = true;
            gridViewDecimalColumn3.Width = 48;
            gridViewDecimalColumn4.FieldName = "CenaZakupu";
            gridViewDecimalColumn4.FormatString = "{0:F2}";
            gridViewDecimalColumn4.HeaderText = "Cena zakupu";
            gridViewDecimalColumn4.Name = "CenaZakupu";
            gridViewDecimalColumn4.ReadOnly = true;
            gridViewDecimalColumn4.Width = 102;
            gridViewDecimalColumn5.FieldName = "CenaNetto";
            gridViewDecimalColumn5.FormatString = "{0:F2}";
            gridViewDecimalColumn5.HeaderText = "Cena netto";
            gridViewDecimalColumn5.Name = "CenaNetto";
            gridViewDecimalColumn5.ReadOnly = true;
            gridViewDecimalColumn5.Width = 104;
            gridViewDecimalColumn6.FieldName = "CenaBrutto";
            gridViewDecimalColumn6.FormatString = "{0:F2}";
            gridViewDecimalColumn6.HeaderText = "Cena brutto";
            gridViewDecimalColumn6.Name = "CenaBrutto";
            gridViewDecimalColumn6.ReadOnly = true;
            gridViewDecimalColumn6.Width = 104;
            gridViewDecimalColumn7.Expression = "";
            gridViewDecimalColumn7.FieldName = "VatP";
            gridViewDecimalColumn7.FormatString = "{0:F2}";
            gridViewDecimalColumn7.HeaderText = "VAT [%]";
            gridViewDecimalColumn7.Name = "VatP";
            gridViewDecimalColumn7.Width = 81;
            gridViewTextBoxColumn5.FieldName = "VatS";
            gridViewTextBoxColumn5.HeaderText = "VAT słownie";
            gridViewTextBoxColumn5.Name = "VatS";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 71;
            gridViewTextBoxColumn6.FieldName = "JMs";
            gridViewTextBoxColumn6.HeaderText = "j.m.";
            gridViewTextBoxColumn6.MinWidth = 8;
            gridViewTextBoxColumn6.Name = "JMs";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 72;
            gridViewTextBoxColumn7.FieldName = "Rabat";
            gridViewTextBoxColumn7.HeaderText = "Rabat";
            gridViewTextBoxColumn7.Name = "Rabat";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.Width = 70;
            gridViewTextBoxColumn8.FieldName = "Dystrybutor";
            gridViewTextBoxColumn8.HeaderText = "Dystrybutor";
            gridViewTextBoxColumn8.Name = "Dystrybutor";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.Width = 69;
            gridViewTextBoxColumn9.FieldName = "PurchaseCurrencyCode";
            gridViewTextBoxColumn9.HeaderText = "Waluta zakupu";
            gridViewTextBoxColumn9.Name = "PurchaseCurrencyCode";
            gridViewTextBoxColumn9.ReadOnly = true;
            gridViewTextBoxColumn9.Width = 68;
            gridViewDecimalColumn8.FieldName = "CenaNetto2";
            gridViewDecimalColumn8.FormatString = "{0:F2}";
            gridViewDecimalColumn8.HeaderText = "Poziom 2 (netto)";
            gridViewDecimalColumn8.Name = "CenaNetto2";
            gridViewDecimalColumn8.ReadOnly = true;
            gridViewDecimalColumn8.Width = 70;
            gridViewDecimalColumn9.FieldName = "CenaBrutto2";
            gridViewDecimalColumn9.FormatString = "{0:F2}";
            gridViewDecimalColumn9.HeaderText = "Poziom 2 (brutto)";
            gridViewDecimalColumn9.Name = "CenaBrutto2";
            gridViewDecimalColumn9.ReadOnly = true;
            gridViewDecimalColumn9.Width = 68;
            gridViewTextBoxColumn10.FieldName = "Currency2";
            gridViewTextBoxColumn10.HeaderText = "Poziom 2 (waluta)";
            gridViewTextBoxColumn10.Name = "Currency2";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.Width = 30;
            gridViewCheckBoxColumn1.FieldName = "CzyUslugaJednorazowa";
            gridViewCheckBoxColumn1.HeaderText = "Jednorazowa usługa";
            gridViewCheckBoxColumn1.MinWidth = 6;
            gridViewCheckBoxColumn1.Name = "CzyUslugaJednorazowa";
            gridViewCheckBoxColumn1.ReadOnly = true;
            gridViewCheckBoxColumn1.Width = 42;
            gridViewCheckBoxColumn2.FieldName = "CzyUsluga";
            gridViewCheckBoxColumn2.HeaderText = "Usługa";
            gridViewCheckBoxColumn2.MinWidth = 6;
            gridViewCheckBoxColumn2.Name = "CzyUsluga";
            gridViewCheckBoxColumn2.ReadOnly = true;
            gridViewCheckBoxColumn2.Width = 41;
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewDecimalColumn1);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewDecimalColumn2);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewDecimalColumn3);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewDecimalColumn4);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewDecimalColumn5);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewDecimalColumn6);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewDecimalColumn7);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewTextBoxColumn6);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewTextBoxColumn7);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewTextBoxColumn8);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewTextBoxColumn9);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewDecimalColumn8);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewDecimalColumn9);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewTextBoxColumn10);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            dGListaProduktow.MasterTemplate.Columns.Add(gridViewCheckBoxColumn2);
            dGListaProduktow.MasterTemplate.EnableFiltering = true;
            dGListaProduktow.MasterTemplate.EnableGrouping = false;
            dGListaProduktow.MasterTemplate.MultiSelect = true;
            dGListaProduktow.MasterTemplate.ViewDefinition = tableViewDefinition1;
            dGListaProduktow.Name = "dGListaProduktow";
            dGListaProduktow.ReadOnly = true;
            dGListaProduktow.Size = new System.Drawing.Size(1623, 226);
            dGListaProduktow.TabIndex = 4;
            dGListaProduktow.ThemeName = "Windows8";
            dGListaProduktow.CellClick += new GridViewCellEventHandler(dGListaProduktow_CellClick);
            dGListaProduktow.Copying += new GridViewClipboardEventHandler(dGListaProduktow_Copying);
            // 
            // bWload
            // 
            this.bWload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWload_DoWork);
            this.bWload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWload_RunWorkerCompleted);
            // 
            // tplMain
            // 
            this.tplMain.ColumnCount = 1;
            this.tplMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tplMain.Controls.Add(dgvCechy, 0, 1);
            this.tplMain.Controls.Add(dGListaProduktow, 0, 0);
            this.tplMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tplMain.Location = new System.Drawing.Point(0, 0);
            this.tplMain.Name = "tplMain";
            this.tplMain.RowCount = 2;
            this.tplMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tplMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tplMain.Size = new System.Drawing.Size(1633, 473);
            this.tplMain.TabIndex = 5;
            // 
            // dgvCechy
            // 
            this.dgvCechy.AutoScroll = true;
            this.dgvCechy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCechy.EnableGestures = false;
            this.dgvCechy.EnableHotTracking = false;
            this.dgvCechy.Location = new System.Drawing.Point(6, 242);
            this.dgvCechy.Margin = new System.Windows.Forms.Padding(6);
            // 
            // 
            // 
            this.dgvCechy.MasterTemplate.AllowAddNewRow = false;
            this.dgvCechy.MasterTemplate.AllowCellContextMenu = false;
            this.dgvCechy.MasterTemplate.AllowColumnChooser = false;
            this.dgvCechy.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dgvCechy.MasterTemplate.AllowColumnReorder = false;
            this.dgvCechy.MasterTemplate.AllowDeleteRow = false;
            this.dgvCechy.MasterTemplate.AllowDragToGroup = false;
            this.dgvCechy.MasterTemplate.AllowEditRow = false;
            this.dgvCechy.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn11.FieldName = "Symbol";
            gridViewTextBoxColumn11.HeaderText = "Symbol wariantu";
            gridViewTextBoxColumn11.Name = "Symbol";
            gridViewTextBoxColumn11.ReadOnly = true;
            gridViewTextBoxColumn11.Width = 215;
            gridViewTextBoxColumn12.FieldName = "EAN";
            gridViewTextBoxColumn12.HeaderText = "EAN";
            gridViewTextBoxColumn12.Name = "EAN";
            gridViewTextBoxColumn12.ReadOnly = true;
            gridViewTextBoxColumn12.Width = 192;
            gridViewTextBoxColumn13.FieldName = "SubiektId";
            gridViewTextBoxColumn13.HeaderText = "SubiektId";
            gridViewTextBoxColumn13.Name = "SubiektId";
            gridViewTextBoxColumn13.ReadOnly = true;
            gridViewTextBoxColumn13.Width = 186;
            gridViewTextBoxColumn14.FieldName = "Nazwa";
            gridViewTextBoxColumn14.HeaderText = "Wariant";
            gridViewTextBoxColumn14.Name = "Nazwa";
            gridViewTextBoxColumn14.ReadOnly = true;
            gridViewTextBoxColumn14.Width = 221;
            gridViewTextBoxColumn15.FieldName = "Nazwa2";
            gridViewTextBoxColumn15.HeaderText = "Wariant 2";
            gridViewTextBoxColumn15.Name = "Nazwa2";
            gridViewTextBoxColumn15.ReadOnly = true;
            gridViewTextBoxColumn15.Width = 137;
            gridViewTextBoxColumn16.FieldName = "Wartosc";
            gridViewTextBoxColumn16.HeaderText = "Wartość";
            gridViewTextBoxColumn16.MinWidth = 6;
            gridViewTextBoxColumn16.Name = "Wartosc";
            gridViewTextBoxColumn16.ReadOnly = true;
            gridViewTextBoxColumn16.Width = 195;
            gridViewTextBoxColumn17.FieldName = "Wartosc2";
            gridViewTextBoxColumn17.HeaderText = "Wartość 2";
            gridViewTextBoxColumn17.Name = "Wartosc2";
            gridViewTextBoxColumn17.ReadOnly = true;
            gridViewTextBoxColumn17.Width = 455;
            this.dgvCechy.MasterTemplate.Columns.Add(gridViewTextBoxColumn11);
            this.dgvCechy.MasterTemplate.Columns.Add(gridViewTextBoxColumn12);
            this.dgvCechy.MasterTemplate.Columns.Add(gridViewTextBoxColumn13);
            this.dgvCechy.MasterTemplate.Columns.Add(gridViewTextBoxColumn14);
            this.dgvCechy.MasterTemplate.Columns.Add(gridViewTextBoxColumn15);
            this.dgvCechy.MasterTemplate.Columns.Add(gridViewTextBoxColumn16);
            this.dgvCechy.MasterTemplate.Columns.Add(gridViewTextBoxColumn17);
            this.dgvCechy.MasterTemplate.EnableFiltering = true;
            this.dgvCechy.MasterTemplate.EnableGrouping = false;
            this.dgvCechy.MasterTemplate.MultiSelect = true;
            this.dgvCechy.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.dgvCechy.Name = "dgvCechy";
            this.dgvCechy.ReadOnly = true;
            this.dgvCechy.Size = new System.Drawing.Size(1621, 225);
            this.dgvCechy.TabIndex = 5;
            this.dgvCechy.ThemeName = "Windows8";
            // 
            // sklep_zamowienia_produkty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1633, 473);
            this.Controls.Add(this.tplMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "sklep_zamowienia_produkty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zamówienia - zamówione produkty";
            this.ThemeName = "Windows8";
            this.Load += new System.EventHandler(this.sklep_zamowienia_produkty_Load);
            ((System.ComponentModel.ISupportInitialize)(dGListaProduktow.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dGListaProduktow)).EndInit();
            this.tplMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dgvCechy.MasterTemplate).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dgvCechy).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.BackgroundWorker bWload;
        private RadGridView dGListaProduktow;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private System.Windows.Forms.TableLayoutPanel tplMain;
        private RadGridView dgvCechy;
    }
}
