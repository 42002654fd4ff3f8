namespace ixraLio.Parcel.Formatki
{
    partial class Raport_cs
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
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Raport_cs));
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.dGVRaport = new Telerik.WinControls.UI.RadGridView();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            ((System.ComponentModel.ISupportInitialize)(this.dGVRaport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVRaport.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // dGVRaport
            // 
            this.dGVRaport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVRaport.Location = new System.Drawing.Point(0, 0);
            this.dGVRaport.Margin = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.dGVRaport.MasterTemplate.AllowAddNewRow = false;
            this.dGVRaport.MasterTemplate.AllowCellContextMenu = false;
            this.dGVRaport.MasterTemplate.AllowColumnChooser = false;
            this.dGVRaport.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dGVRaport.MasterTemplate.AllowColumnReorder = false;
            this.dGVRaport.MasterTemplate.AllowDeleteRow = false;
            this.dGVRaport.MasterTemplate.AllowDragToGroup = false;
            this.dGVRaport.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.dGVRaport.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.AllowResize = false;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.FieldName = "Id";
            gridViewTextBoxColumn1.HeaderText = "Zamówienie";
            gridViewTextBoxColumn1.MinWidth = 150;
            gridViewTextBoxColumn1.Name = "Id";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 150;
            gridViewTextBoxColumn2.FieldName = "TrackingNumber";
            gridViewTextBoxColumn2.HeaderText = "Numer listu";
            gridViewTextBoxColumn2.MinWidth = 150;
            gridViewTextBoxColumn2.Name = "TrackingNumber";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 252;
            gridViewTextBoxColumn3.FieldName = "Message";
            gridViewTextBoxColumn3.HeaderText = "Komunikat";
            gridViewTextBoxColumn3.MinWidth = 250;
            gridViewTextBoxColumn3.Name = "Message";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 250;
            this.dGVRaport.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3});
            this.dGVRaport.MasterTemplate.EnableFiltering = true;
            this.dGVRaport.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVRaport.Name = "dGVRaport";
            this.dGVRaport.ShowGroupPanel = false;
            this.dGVRaport.Size = new System.Drawing.Size(671, 378);
            this.dGVRaport.TabIndex = 4;
            this.dGVRaport.ThemeName = "Windows8";
            // 
            // Raport_cs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 378);
            this.Controls.Add(this.dGVRaport);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Raport_cs";
            this.Text = "Raport w wysyłki";
            this.ThemeName = "Windows8";
            this.Load += new System.EventHandler(this.Raport_cs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGVRaport.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVRaport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.UI.RadGridView dGVRaport;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
    }
}
