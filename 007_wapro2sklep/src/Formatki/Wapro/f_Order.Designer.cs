namespace wapro2sklep.Formatki.Wapro
{
    partial class f_Order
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
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(f_Order));
            this.rGVColumn = new Telerik.WinControls.UI.RadGridView();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            ((System.ComponentModel.ISupportInitialize)(this.rGVColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rGVColumn.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // rGVColumn
            // 
            this.rGVColumn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.rGVColumn.Cursor = System.Windows.Forms.Cursors.Default;
            this.rGVColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rGVColumn.Font = new System.Drawing.Font("", 8.25F);
            this.rGVColumn.ForeColor = System.Drawing.Color.Black;
            this.rGVColumn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rGVColumn.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.rGVColumn.MasterTemplate.AllowAddNewRow = false;
            this.rGVColumn.MasterTemplate.AllowCellContextMenu = false;
            this.rGVColumn.MasterTemplate.AllowColumnChooser = false;
            this.rGVColumn.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.rGVColumn.MasterTemplate.AllowDeleteRow = false;
            this.rGVColumn.MasterTemplate.AllowDragToGroup = false;
            this.rGVColumn.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.rGVColumn.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.EnableExpressionEditor = false;
            gridViewTextBoxColumn1.FieldName = "";
            gridViewTextBoxColumn1.HeaderText = "";
            gridViewTextBoxColumn1.Name = "";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 459;
            gridViewCheckBoxColumn1.FieldName = "";
            gridViewCheckBoxColumn1.HeaderText = "";
            gridViewCheckBoxColumn1.Name = "";
            gridViewCheckBoxColumn1.Width = 516;
            gridViewTextBoxColumn2.DataType = typeof(int);
            gridViewTextBoxColumn2.FieldName = "";
            gridViewTextBoxColumn2.HeaderText = "";
            gridViewTextBoxColumn2.Name = "";
            gridViewTextBoxColumn2.SortOrder = Telerik.WinControls.UI.RadSortOrder.Ascending;
            gridViewTextBoxColumn2.Width = 88;
            this.rGVColumn.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn2});
            this.rGVColumn.MasterTemplate.EnableFiltering = true;
            this.rGVColumn.MasterTemplate.EnableGrouping = false;
            sortDescriptor1.PropertyName = "";
            this.rGVColumn.MasterTemplate.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
            this.rGVColumn.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.rGVColumn.Name = "";
            this.rGVColumn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rGVColumn.ShowGroupPanel = false;
            this.rGVColumn.Size = new System.Drawing.Size(1082, 597);
            this.rGVColumn.TabIndex = 0;
            this.rGVColumn.ThemeName = "";
            // 
            // f_Order
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1082, 597);
            this.Controls.Add(this.rGVColumn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "";
            this.Text = "";
            this.ThemeName = "";
            this.Load += new System.EventHandler(this.f_Order_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rGVColumn.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rGVColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private Telerik.WinControls.UI.RadGridView rGVColumn;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
    }
}
