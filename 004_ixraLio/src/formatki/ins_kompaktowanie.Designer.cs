namespace ixraLio.formatki
{
    partial class ins_kompaktowanie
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ins_kompaktowanie));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbCzynnosc = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pBbackup = new Telerik.WinControls.UI.RadProgressBar();
            this.bWLoad = new System.ComponentModel.BackgroundWorker();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbCzynnosc);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.pBbackup);
            this.groupBox1.Location = new System.Drawing.Point(41, 28);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(467, 199);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Kompaktowanie bazy danych";
            // 
            // lbCzynnosc
            // 
            this.lbCzynnosc.AutoSize = true;
            this.lbCzynnosc.Location = new System.Drawing.Point(72, 51);
            this.lbCzynnosc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbCzynnosc.Name = "lbCzynnosc";
            this.lbCzynnosc.Size = new System.Drawing.Size(43, 13);
            this.lbCzynnosc.TabIndex = 6;
            this.lbCzynnosc.Text = "Start ...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(72, 86);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(268, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Trwa kompaktowanie bazy danych proszę czekać ...";
            // 
            // pBbackup
            // 
            this.pBbackup.Location = new System.Drawing.Point(96, 122);
            this.pBbackup.Margin = new System.Windows.Forms.Padding(4);
            this.pBbackup.Name = "pBbackup";
            this.pBbackup.Size = new System.Drawing.Size(272, 28);
            this.pBbackup.TabIndex = 2;
            // 
            // bWLoad
            // 
            this.bWLoad.WorkerReportsProgress = true;
            this.bWLoad.WorkerSupportsCancellation = true;
            this.bWLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWLoad_DoWork);
            this.bWLoad.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWLoad_ProgressChanged);
            this.bWLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWLoad_RunWorkerCompleted);
            // 
            // ins_kompaktowanie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 275);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ins_kompaktowanie";
            this.Text = "Kompaktowanie";
            this.ThemeName = "Windows8";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ins_kompaktowanie_FormClosing);
            this.Load += new System.EventHandler(this.ins_kompaktowanie_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private Telerik.WinControls.UI.RadProgressBar pBbackup;
        private System.ComponentModel.BackgroundWorker bWLoad;
        private System.Windows.Forms.Label lbCzynnosc;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
    }
}
