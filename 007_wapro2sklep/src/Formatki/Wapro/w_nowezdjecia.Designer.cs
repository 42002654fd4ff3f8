namespace wapro2sklep.Formatki.Wapro
{
    partial class w_nowezdjecia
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_nowezdjecia));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.butExport = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSymbol = new System.Windows.Forms.ComboBox();
            this.chkWszytko = new System.Windows.Forms.CheckBox();
            this.lbSciezka = new System.Windows.Forms.Label();
            this.butFolder = new System.Windows.Forms.Button();
            this.txtSciezka = new System.Windows.Forms.TextBox();
            this.dgvImages = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Produkt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Plik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Eksport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Allegro = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Glowne = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.WybraneGlowne = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tSPBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tSSLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.bWorker = new System.ComponentModel.BackgroundWorker();
            this.chkDoFolderu = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImages)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.statusStrip1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1166, 553);
            this.panel1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.butExport, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgvImages, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1166, 528);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // butExport
            // 
            this.butExport.Image = ((System.Drawing.Image)(resources.GetObject("butExport.Image")));
            this.butExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butExport.Location = new System.Drawing.Point(4, 462);
            this.butExport.Margin = new System.Windows.Forms.Padding(4);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(180, 48);
            this.butExport.TabIndex = 2;
            this.butExport.Text = "Eksportuj";
            this.butExport.UseVisualStyleBackColor = true;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkDoFolderu);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.cbSymbol);
            this.panel2.Controls.Add(this.chkWszytko);
            this.panel2.Controls.Add(this.lbSciezka);
            this.panel2.Controls.Add(this.butFolder);
            this.panel2.Controls.Add(this.txtSciezka);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1160, 64);
            this.panel2.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(643, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 17);
            this.label1.TabIndex = 38;
            this.label1.Text = "Szukaj wg:";
            // 
            // cbSymbol
            // 
            this.cbSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSymbol.FormattingEnabled = true;
            this.cbSymbol.Location = new System.Drawing.Point(724, 12);
            this.cbSymbol.Margin = new System.Windows.Forms.Padding(4);
            this.cbSymbol.Name = "cbSymbol";
            this.cbSymbol.Size = new System.Drawing.Size(213, 24);
            this.cbSymbol.TabIndex = 37;
            // 
            // chkWszytko
            // 
            this.chkWszytko.AutoSize = true;
            this.chkWszytko.Location = new System.Drawing.Point(982, 15);
            this.chkWszytko.Name = "chkWszytko";
            this.chkWszytko.Size = new System.Drawing.Size(142, 21);
            this.chkWszytko.TabIndex = 3;
            this.chkWszytko.Text = "Zaznacz wszystkie";
            this.chkWszytko.UseVisualStyleBackColor = true;
            // 
            // lbSciezka
            // 
            this.lbSciezka.AutoSize = true;
            this.lbSciezka.Location = new System.Drawing.Point(9, 17);
            this.lbSciezka.Name = "lbSciezka";
            this.lbSciezka.Size = new System.Drawing.Size(57, 17);
            this.lbSciezka.TabIndex = 2;
            this.lbSciezka.Text = "Ścieżka:";
            // 
            // butFolder
            // 
            this.butFolder.Location = new System.Drawing.Point(520, 9);
            this.butFolder.Name = "butFolder";
            this.butFolder.Size = new System.Drawing.Size(109, 30);
            this.butFolder.TabIndex = 1;
            this.butFolder.Text = "Wybierz";
            this.butFolder.UseVisualStyleBackColor = true;
            this.butFolder.Click += new System.EventHandler(this.butFolder_Click);
            // 
            // txtSciezka
            // 
            this.txtSciezka.Location = new System.Drawing.Point(72, 14);
            this.txtSciezka.Name = "txtSciezka";
            this.txtSciezka.Size = new System.Drawing.Size(442, 22);
            this.txtSciezka.TabIndex = 0;
            // 
            // dgvImages
            // 
            this.dgvImages.AllowUserToAddRows = false;
            this.dgvImages.AllowUserToDeleteRows = false;
            this.dgvImages.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvImages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvImages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.Produkt,
            this.Plik,
            this.Symbol,
            this.Eksport,
            this.Allegro,
            this.Glowne,
            this.WybraneGlowne});
            this.dgvImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvImages.Location = new System.Drawing.Point(3, 73);
            this.dgvImages.Name = "dgvImages";
            this.dgvImages.RowTemplate.Height = 24;
            this.dgvImages.Size = new System.Drawing.Size(1160, 382);
            this.dgvImages.TabIndex = 1;
            this.dgvImages.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvImages_CellValueChanged);
            // 
            // Id
            // 
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            // 
            // Produkt
            // 
            this.Produkt.DataPropertyName = "IdProdukt";
            this.Produkt.HeaderText = "Id produktu";
            this.Produkt.Name = "Produkt";
            // 
            // Plik
            // 
            this.Plik.DataPropertyName = "Plik";
            this.Plik.HeaderText = "Plik";
            this.Plik.Name = "Plik";
            // 
            // Symbol
            // 
            this.Symbol.DataPropertyName = "Symbol";
            this.Symbol.HeaderText = "Symbol";
            this.Symbol.Name = "Symbol";
            // 
            // Eksport
            // 
            this.Eksport.DataPropertyName = "Eksport";
            this.Eksport.HeaderText = "Eksport";
            this.Eksport.Name = "Eksport";
            this.Eksport.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Eksport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Allegro
            // 
            this.Allegro.DataPropertyName = "Allegro";
            this.Allegro.HeaderText = "Allegro";
            this.Allegro.Name = "Allegro";
            this.Allegro.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Allegro.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Glowne
            // 
            this.Glowne.DataPropertyName = "Glowne";
            this.Glowne.HeaderText = "Główne";
            this.Glowne.Name = "Glowne";
            this.Glowne.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Glowne.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // WybraneGlowne
            // 
            this.WybraneGlowne.DataPropertyName = "WybraneGlowne";
            this.WybraneGlowne.HeaderText = "Wybrane główne";
            this.WybraneGlowne.Name = "WybraneGlowne";
            this.WybraneGlowne.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.WybraneGlowne.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSPBar,
            this.tSSLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 528);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1166, 25);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tSPBar
            // 
            this.tSPBar.Name = "tSPBar";
            this.tSPBar.Size = new System.Drawing.Size(100, 19);
            // 
            // tSSLabel
            // 
            this.tSSLabel.Name = "tSSLabel";
            this.tSSLabel.Size = new System.Drawing.Size(29, 20);
            this.tSSLabel.Text = "Gotowy";
            // 
            // bWorker
            // 
            this.bWorker.WorkerReportsProgress = true;
            this.bWorker.WorkerSupportsCancellation = true;
            this.bWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWorker_DoWork);
            this.bWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWorker_ProgressChanged);
            this.bWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWorker_RunWorkerCompleted);
            // 
            // chkDoFolderu
            // 
            this.chkDoFolderu.AutoSize = true;
            this.chkDoFolderu.Location = new System.Drawing.Point(982, 40);
            this.chkDoFolderu.Name = "chkDoFolderu";
            this.chkDoFolderu.Size = new System.Drawing.Size(152, 21);
            this.chkDoFolderu.TabIndex = 39;
            this.chkDoFolderu.Text = "Zapisz do folderu";
            this.chkDoFolderu.UseVisualStyleBackColor = true;
            // 
            // w_nowezdjecia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1166, 553);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "w_nowezdjecia";
            this.Text = "Nowe zdjęcia";
            this.Load += new System.EventHandler(this.w_nowezdjecia_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvImages)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbSciezka;
        private System.Windows.Forms.Button butFolder;
        private System.Windows.Forms.TextBox txtSciezka;
        private System.Windows.Forms.DataGridView dgvImages;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar tSPBar;
        private System.Windows.Forms.ToolStripStatusLabel tSSLabel;
        private System.ComponentModel.BackgroundWorker bWorker;
        public System.Windows.Forms.Button butExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Produkt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Plik;
        private System.Windows.Forms.DataGridViewTextBoxColumn Symbol;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Eksport;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Allegro;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Glowne;
        private System.Windows.Forms.DataGridViewCheckBoxColumn WybraneGlowne;
        private System.Windows.Forms.CheckBox chkWszytko;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbSymbol;
        private System.Windows.Forms.CheckBox chkDoFolderu;
    }
}
