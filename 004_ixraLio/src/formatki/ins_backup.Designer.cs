namespace ixraLio.formatki
{
    partial class ins_backup
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ins_backup));
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label2 = new System.Windows.Forms.Label();
            this.butKopia = new System.Windows.Forms.Button();
            this.butWybor = new System.Windows.Forms.Button();
            this.pBbackup = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblLokalizacjaZapisu = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bwBackUp = new System.ComponentModel.BackgroundWorker();
            this.windows11Theme = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(121, 177);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(284, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Trwa wykonywanie kopii bazy danych proszę czekać ...";
            this.label2.Visible = false;
            // 
            // butKopia
            // 
            this.butKopia.AccessibleDescription = resources.GetString("butKopia.AccessibleDescription");
            this.butKopia.Location = new System.Drawing.Point(177, 74);
            this.butKopia.Name = "butKopia";
            this.butKopia.Size = new System.Drawing.Size(153, 23);
            this.butKopia.TabIndex = 4;
            this.butKopia.Text = "Kopia zapasowa";
            this.butKopia.UseVisualStyleBackColor = true;
            this.butKopia.Click += new System.EventHandler(this.butKopia_Click);
            // 
            // butWybor
            // 
            this.butWybor.AccessibleDescription = resources.GetString("butWybor.AccessibleDescription");
            this.butWybor.Location = new System.Drawing.Point(177, 45);
            this.butWybor.Name = "butWybor";
            this.butWybor.Size = new System.Drawing.Size(153, 23);
            this.butWybor.TabIndex = 0;
            this.butWybor.Text = "Wybór";
            this.butWybor.UseVisualStyleBackColor = true;
            this.butWybor.Click += new System.EventHandler(this.butWybor_Click);
            // 
            // pBbackup
            // 
            this.pBbackup.Location = new System.Drawing.Point(46, 193);
            this.pBbackup.Name = "pBbackup";
            this.pBbackup.Size = new System.Drawing.Size(440, 23);
            this.pBbackup.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblLokalizacjaZapisu);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.butKopia);
            this.groupBox1.Controls.Add(this.butWybor);
            this.groupBox1.Controls.Add(this.pBbackup);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(26, 22);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(515, 235);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wybór pliku";
            // 
            // lblLokalizacjaZapisu
            // 
            this.lblLokalizacjaZapisu.AutoSize = true;
            this.lblLokalizacjaZapisu.Location = new System.Drawing.Point(43, 111);
            this.lblLokalizacjaZapisu.Name = "lblLokalizacjaZapisu";
            this.lblLokalizacjaZapisu.Size = new System.Drawing.Size(435, 39);
            this.lblLokalizacjaZapisu.TabIndex = 7;
            this.lblLokalizacjaZapisu.Text = resources.GetString("lblLokalizacjaZapisu.Text");
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(46, 19);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(440, 20);
            this.textBox1.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Plik";
            // 
            // bwBackUp
            // 
            this.bwBackUp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwBackUp_DoWork);
            this.bwBackUp.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwBackUp_ProgressChanged);
            this.bwBackUp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwBackUp_RunWorkerCompleted);
            // 
            // ins_backup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(553, 269);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ins_backup";
            this.Text = "Kopia bazy danych";
            this.ThemeName = "Windows8";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ins_backup_FormClosing_1);
            this.Load += new System.EventHandler(this.ins_backup_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button butKopia;
        private System.Windows.Forms.Button butWybor;
        private System.Windows.Forms.ProgressBar pBbackup;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.BackgroundWorker bwBackUp;
        private System.Windows.Forms.Label lblLokalizacjaZapisu;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
    }
}
