namespace ixraLio.formatki
{
    partial class slownik_wykluczenia
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStripMenuItem usuńRekordToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tSSLabel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dGwykluczenia;
        private System.Windows.Forms.DataGridViewTextBoxColumn value;
        private System.Windows.Forms.DataGridViewCheckBoxColumn wykluczenia;
        private System.Windows.Forms.DataGridViewCheckBoxColumn wyjatek;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;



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
            this.components = new System.ComponentModel.Container();
            this.usuńRekordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tSSLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dGwykluczenia = new System.Windows.Forms.DataGridView();
            this.value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wykluczenia = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.wyjatek = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGwykluczenia)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // usuńRekordToolStripMenuItem
            // 
            this.usuńRekordToolStripMenuItem.Name = "usuńRekordToolStripMenuItem";
            this.usuńRekordToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.usuńRekordToolStripMenuItem.Text = "Usuń rekord";
            
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSSLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 304);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(402, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tSSLabel
            // 
            this.tSSLabel.Name = "tSSLabel";
            this.tSSLabel.Size = new System.Drawing.Size(21, 17);
            this.tSSLabel.Text = "OK";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dGwykluczenia);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(402, 326);
            this.panel1.TabIndex = 2;
            // 
            // dGwykluczenia
            // 
            this.dGwykluczenia.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGwykluczenia.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGwykluczenia.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.value,
            this.wykluczenia,
            this.wyjatek});
            this.dGwykluczenia.ContextMenuStrip = this.contextMenuStrip1;
            this.dGwykluczenia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGwykluczenia.Location = new System.Drawing.Point(0, 0);
            this.dGwykluczenia.Name = "dGwykluczenia";
            this.dGwykluczenia.Size = new System.Drawing.Size(402, 326);
            this.dGwykluczenia.TabIndex = 0;
            
            
            // 
            // value
            // 
            this.value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.value.HeaderText = "Słowo";
            this.value.Name = "value";
            // 
            // wykluczenia
            // 
            this.wykluczenia.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.wykluczenia.HeaderText = "Wykluczenia";
            this.wykluczenia.Name = "wykluczenia";
            // 
            // wyjatek
            // 
            this.wyjatek.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.wyjatek.HeaderText = "Wyjątek";
            this.wyjatek.Name = "wyjatek";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usuńRekordToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(144, 26);
            // 
            // slownik_wykluczenia
            // 
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "slownik_wykluczenia";
            
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGwykluczenia)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
