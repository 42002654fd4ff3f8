namespace calbetro.Connection.Formatka
{
    partial class checkPolaczenie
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
            this.butKonf = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbText = new System.Windows.Forms.Label();
            this.pBbaza = new System.Windows.Forms.ProgressBar();
            this.bWCheck = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // butKonf
            // 
            this.butKonf.Enabled = false;
            this.butKonf.Location = new System.Drawing.Point(133, 110);
            this.butKonf.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.butKonf.Name = "butKonf";
            this.butKonf.Size = new System.Drawing.Size(100, 28);
            this.butKonf.TabIndex = 2;
            this.butKonf.Text = "Konfiguruj";
            this.butKonf.UseVisualStyleBackColor = true;
            this.butKonf.Click += new System.EventHandler(this.butKonf_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.butKonf);
            this.groupBox1.Controls.Add(this.lbText);
            this.groupBox1.Controls.Add(this.pBbaza);
            this.groupBox1.Location = new System.Drawing.Point(9, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Size = new System.Drawing.Size(371, 145);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Połączenie z bazą danych";
            // 
            // lbText
            // 
            this.lbText.AutoSize = true;
            this.lbText.Location = new System.Drawing.Point(20, 79);
            this.lbText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(238, 17);
            this.lbText.TabIndex = 1;
            this.lbText.Text = "Sprawdzanie połączenia...";
            // 
            // pBbaza
            // 
            this.pBbaza.Location = new System.Drawing.Point(24, 36);
            this.pBbaza.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pBbaza.Name = "pBbaza";
            this.pBbaza.Size = new System.Drawing.Size(319, 28);
            this.pBbaza.TabIndex = 0;
            // 
            // bWCheck
            // 
            this.bWCheck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWCheck_DoWork);
            this.bWCheck.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWCheck_RunWorkerCompleted);
            // 
            // checkPolaczenie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(389, 171);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "checkPolaczenie";
            this.ShowIcon = false;
            this.Text = "Sprawdzanie połączenia";
            this.Load += new System.EventHandler(this.checkPolaczenie_Load);
            this.Resize += new System.EventHandler(this.checkPolaczenie_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button butKonf;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbText;
        private System.Windows.Forms.ProgressBar pBbaza;
        private System.ComponentModel.BackgroundWorker bWCheck;
    }
}
