namespace wapro2sklep.Formatki.Wapro
{
    partial class w_prices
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

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_prices));
            this.radGVPrices = new Telerik.WinControls.UI.RadGridView();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            ((System.ComponentModel.ISupportInitialize)(this.radGVPrices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGVPrices.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radGVPrices
            // 
            this.radGVPrices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radGVPrices.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.radGVPrices.MasterTemplate.AllowAddNewRow = false;
            this.radGVPrices.MasterTemplate.AllowCellContextMenu = false;
            this.radGVPrices.MasterTemplate.AllowColumnChooser = false;
            this.radGVPrices.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radGVPrices.MasterTemplate.AllowDeleteRow = false;
            this.radGVPrices.MasterTemplate.AllowDragToGroup = false;
            this.radGVPrices.MasterTemplate.AllowEditRow = false;
            this.radGVPrices.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewTextBoxColumn1.FieldName = "PriceField1";
            gridViewTextBoxColumn1.HeaderText = "PriceHeader1";
            gridViewTextBoxColumn1.Name = "priceColumn1";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 250;
            gridViewDecimalColumn1.FieldName = "PriceField2";
            gridViewDecimalColumn1.HeaderText = "PriceHeader2";
            gridViewDecimalColumn1.Name = "priceColumn2";
            gridViewDecimalColumn1.ReadOnly = true;
            gridViewDecimalColumn1.Width = 120;
            gridViewDecimalColumn2.FieldName = "PriceField3";
            gridViewDecimalColumn2.HeaderText = "PriceHeader3";
            gridViewDecimalColumn2.Name = "priceColumn3";
            gridViewDecimalColumn2.ReadOnly = true;
            gridViewDecimalColumn2.Width = 120;
            gridViewDecimalColumn3.FieldName = "PriceField4";
            gridViewDecimalColumn3.HeaderText = "PriceHeader4";
            gridViewDecimalColumn3.Name = "priceColumn4";
            gridViewDecimalColumn3.ReadOnly = true;
            gridViewDecimalColumn3.Width = 120;
            this.radGVPrices.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewDecimalColumn1,
            gridViewDecimalColumn2,
            gridViewDecimalColumn3});
            this.radGVPrices.MasterTemplate.EnableFiltering = true;
            this.radGVPrices.MasterTemplate.EnableGrouping = false;
            this.radGVPrices.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radGVPrices.Name = "radGVPrices";
            this.radGVPrices.Size = new System.Drawing.Size(1106, 568);
            this.radGVPrices.TabIndex = 0;
            this.radGVPrices.ThemeName = "AppTheme";
            // 
            // w_prices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1106, 568);
            this.Controls.Add(this.radGVPrices);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "w_prices";
            this.Text = "PricesTitle";
            this.ThemeName = "AppTheme";
            this.Load += new System.EventHandler(this.w_prices_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radGVPrices.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGVPrices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private Telerik.WinControls.UI.RadGridView radGVPrices;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
    }
}
