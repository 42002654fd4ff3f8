namespace ixraLio.formatki
{
    partial class uni_marza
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uni_marza));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tSSLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.usuńRekordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zapiszDaneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dGVmarza = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVmarza)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSSLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 328);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(475, 25);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tSSLabel
            // 
            this.tSSLabel.Name = "tSSLabel";
            this.tSSLabel.Size = new System.Drawing.Size(29, 20);
            this.tSSLabel.Text = "OK";
            // 
            // usuńRekordToolStripMenuItem
            // 
            this.usuńRekordToolStripMenuItem.Name = "usuńRekordToolStripMenuItem";
            this.usuńRekordToolStripMenuItem.Size = new System.Drawing.Size(158, 24);
            this.usuńRekordToolStripMenuItem.Text = "Usuń rekord";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usuńRekordToolStripMenuItem,
            this.zapiszDaneToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(159, 52);
            // 
            // zapiszDaneToolStripMenuItem
            // 
            this.zapiszDaneToolStripMenuItem.Name = "zapiszDaneToolStripMenuItem";
            this.zapiszDaneToolStripMenuItem.Size = new System.Drawing.Size(158, 24);
            this.zapiszDaneToolStripMenuItem.Text = "Zapisz dane";
            // 
            // dGVmarza
            // 
            this.dGVmarza.AllowUserToOrderColumns = true;
            this.dGVmarza.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGVmarza.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGVmarza.ContextMenuStrip = this.contextMenuStrip1;
            this.dGVmarza.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVmarza.Location = new System.Drawing.Point(0, 0);
            this.dGVmarza.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dGVmarza.MultiSelect = false;
            this.dGVmarza.Name = "dGVmarza";
            this.dGVmarza.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGVmarza.Size = new System.Drawing.Size(475, 353);
            this.dGVmarza.TabIndex = 0;
            this.dGVmarza.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGVmarza_CellValueChanged);
            this.dGVmarza.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dGVmarza_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dGVmarza);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(475, 353);
            this.panel1.TabIndex = 3;
            // 
            // uni_marza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(475, 353);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "uni_marza";
            this.Text = "Marże";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.a_marze_FormClosing);
            this.Load += new System.EventHandler(this.uni_marza_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVmarza)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tSSLabel;
        private System.Windows.Forms.ToolStripMenuItem usuńRekordToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem zapiszDaneToolStripMenuItem;
        private System.Windows.Forms.DataGridView dGVmarza;
        private System.Windows.Forms.Panel panel1;
    }
}
