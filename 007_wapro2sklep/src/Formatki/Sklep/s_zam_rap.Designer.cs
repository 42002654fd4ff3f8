namespace wapro2sklep.Formatki.Sklep
{
    partial class s_zam_rap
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
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(s_zam_rap));
            this.dGVrap = new Telerik.WinControls.UI.RadGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            ((System.ComponentModel.ISupportInitialize)(this.dGVrap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVrap.MasterTemplate)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // dGVrap
            // 
            this.dGVrap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVrap.EnableCustomGrouping = true;
            this.dGVrap.EnableGestures = false;
            this.dGVrap.EnableHotTracking = false;
            this.dGVrap.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.dGVrap.MasterTemplate.AllowAddNewRow = false;
            this.dGVrap.MasterTemplate.AllowCellContextMenu = false;
            this.dGVrap.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dGVrap.MasterTemplate.AllowDeleteRow = false;
            this.dGVrap.MasterTemplate.AllowDragToGroup = false;
            this.dGVrap.MasterTemplate.AllowEditRow = false;
            this.dGVrap.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.dGVrap.MasterTemplate.EnableCustomGrouping = true;
            this.dGVrap.MasterTemplate.EnableFiltering = true;
            this.dGVrap.MasterTemplate.EnableGrouping = false;
            this.dGVrap.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVrap.Name = "dGVrap";
            this.dGVrap.ReadOnly = true;
            this.dGVrap.Size = new System.Drawing.Size(1292, 421);
            this.dGVrap.TabIndex = 0;
            this.dGVrap.ThemeName = "Windows8";
            this.dGVrap.Copying += new Telerik.WinControls.UI.GridViewClipboardEventHandler(this.dGVrap_Copying);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dGVrap);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1292, 421);
            this.panel1.TabIndex = 1;
            // 
            // s_zam_rap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1292, 421);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "s_zam_rap";
            this.Text = "Raport";
            this.ThemeName = "Windows8";
            this.Load += new System.EventHandler(this.s_zam_rap_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGVrap.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVrap)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.UI.RadGridView dGVrap;
    }
}
